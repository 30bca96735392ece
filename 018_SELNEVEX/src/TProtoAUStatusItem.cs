// Written in the style of the protobuf-csharp-port classes beside it (message TProtoAUStatusItem of PlcStatusInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAUStatusItem : pb::GeneratedMessage<TProtoAUStatusItem, TProtoAUStatusItem.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Shared empty instance. Every has-flag is false and every field reference is null, so each
    /// getter returns the UInt32Value default. Builders start from it, Clear returns to it, and the
    /// typed MergeFrom returns early when handed it.
    /// </summary>
    private static readonly TProtoAUStatusItem defaultInstance = new TProtoAUStatusItem().MakeReadOnly();
    /// <summary>
    /// Wire names in ordinal sort order, not field-number order. The stream MergeFrom looks names
    /// up with Array.BinarySearch using StringComparer.Ordinal, which only works on an ordinally
    /// sorted array. For example, "MESFireAlarm" sorts before "Material" because 'E' (0x45) is
    /// below 'a' (0x61). WriteTo picks names from this array by index.
    /// </summary>
    private static readonly string[] _tProtoAUStatusItemFieldNames = new string[] { "AllNG", "AutoStatus", "BarCodeBind", "FanStatus", "FireAlarm", "FixDoorClose", "FixOpen", "FixReqSpray", "FixShield", "FixStatus", "FixTempRange", "FixTempRangeOpp", "Form5Verr", "Heart", "MESFireAlarm", "Material", "Move2", "PowerCali", "PressAlarm", "PressChange", "ReqStop", "Request", "RunStatus", "SmokeAlarm1", "SmokeAlarm2", "SmokeAlarmOpp", "TestingAddr", "TurnCap", "WholeError", "WorkFinish" };
    /// <summary>
    /// Wire keys parallel to the name array: entry i is the key for the name at entry i. Each key
    /// is fieldNumber * 8 + 2, where 2 is the length-delimited wire type used for nested messages.
    /// For example, index 0 "AllNG" is field 10, so 10 * 8 + 2 = 82. Index 3 "FanStatus" is field
    /// 30, so 242. Reordering either array alone would send named input to the wrong field.
    /// </summary>
    private static readonly uint[] _tProtoAUStatusItemFieldTags = new uint[] { 82, 98, 122, 242, 178, 186, 194, 226, 130, 146, 66, 154, 170, 162, 218, 58, 42, 106, 74, 90, 34, 18, 10, 50, 210, 138, 114, 234, 202, 26 };
    /// <summary>
    /// Always returns the same object, so reference comparisons against it, as in the builder's
    /// MergeX methods, hold for every caller.
    /// </summary>
    public static TProtoAUStatusItem DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Instance-level route to the same shared default, for library code that holds only a message
    /// object and not the static type.
    /// </summary>
    public override TProtoAUStatusItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets the generic base class hand back this object typed as TProtoAUStatusItem without a
    /// cast.
    /// </summary>
    protected override TProtoAUStatusItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in a static field of PlcStatusInfo. It is ready once that type has
    /// initialized, which this class's static constructor forces.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAUStatusItem__Descriptor; }
    }

    /// <summary>
    /// Accessor table from PlcStatusInfo that the base class uses for reflection-style field access
    /// by descriptor, alongside the typed properties below.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoAUStatusItem, TProtoAUStatusItem.Builder> InternalFieldAccessors {
      get { return global::SELNEVEX.PlcStatusInfo.internal__static_SELNEVEX_TProtoAUStatusItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, key 1 * 8 + 2 = 10, sorted-name index 22. Each of the 30 fields below repeats this
    /// shape: a number constant, a has-flag, a nullable backing reference and two read-only
    /// properties.
    /// </summary>
    public const int RunStatusFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the reference. The builder sets flag and reference together
    /// and clears them together, so a cleared field reads as absent even though its getter still
    /// returns a value.
    /// </summary>
    private bool hasRunStatus;
    /// <summary>
    /// Null until the builder stores a wrapper. Only the builder's Set, Merge and Clear methods
    /// write it.
    /// </summary>
    private global::google.protobuf.UInt32Value runStatus_;
    public bool HasRunStatus {
      get { return hasRunStatus; }
    }
    /// <summary>
    /// Never returns null: when the reference is null it substitutes UInt32Value.DefaultInstance.
    /// Callers must use HasRunStatus, not a null test, to tell "not sent" from "sent with the
    /// default value".
    /// </summary>
    public global::google.protobuf.UInt32Value RunStatus {
      get { return runStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, key 18. WriteTo passes it the name at index 21, "Request".
    /// </summary>
    public const int RequestFieldNumber = 2;
    private bool hasRequest;
    private global::google.protobuf.UInt32Value request_;
    public bool HasRequest {
      get { return hasRequest; }
    }
    /// <summary>
    /// Same fallback as RunStatus: an unset Request reads as the shared default wrapper.
    /// </summary>
    public global::google.protobuf.UInt32Value Request {
      get { return request_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, key 26. Its name "WorkFinish" sorts last, at index 29.
    /// </summary>
    public const int WorkFinishFieldNumber = 3;
    private bool hasWorkFinish;
    private global::google.protobuf.UInt32Value workFinish_;
    public bool HasWorkFinish {
      get { return hasWorkFinish; }
    }
    public global::google.protobuf.UInt32Value WorkFinish {
      get { return workFinish_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, key 34, name index 20. "ReqStop" sorts before "Request" because 'S' (0x53) is below
    /// 'u' (0x75).
    /// </summary>
    public const int ReqStopFieldNumber = 4;
    private bool hasReqStop;
    private global::google.protobuf.UInt32Value reqStop_;
    public bool HasReqStop {
      get { return hasReqStop; }
    }
    public global::google.protobuf.UInt32Value ReqStop {
      get { return reqStop_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, key 42, name index 16.
    /// </summary>
    public const int Move2FieldNumber = 5;
    private bool hasMove2;
    private global::google.protobuf.UInt32Value move2_;
    public bool HasMove2 {
      get { return hasMove2; }
    }
    public global::google.protobuf.UInt32Value Move2 {
      get { return move2_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, key 50, name index 23. "SmokeAlarm1", "SmokeAlarm2" and "SmokeAlarmOpp" sort as '1'
    /// &lt; '2' &lt; 'O'.
    /// </summary>
    public const int SmokeAlarm1FieldNumber = 6;
    private bool hasSmokeAlarm1;
    private global::google.protobuf.UInt32Value smokeAlarm1_;
    public bool HasSmokeAlarm1 {
      get { return hasSmokeAlarm1; }
    }
    public global::google.protobuf.UInt32Value SmokeAlarm1 {
      get { return smokeAlarm1_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, key 58, name index 15, just after "MESFireAlarm".
    /// </summary>
    public const int MaterialFieldNumber = 7;
    private bool hasMaterial;
    private global::google.protobuf.UInt32Value material_;
    public bool HasMaterial {
      get { return hasMaterial; }
    }
    public global::google.protobuf.UInt32Value Material {
      get { return material_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, key 66, name index 10. Its sibling FixTempRangeOpp is field 19 at index 11.
    /// </summary>
    public const int FixTempRangeFieldNumber = 8;
    private bool hasFixTempRange;
    private global::google.protobuf.UInt32Value fixTempRange_;
    public bool HasFixTempRange {
      get { return hasFixTempRange; }
    }
    public global::google.protobuf.UInt32Value FixTempRange {
      get { return fixTempRange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, key 74, name index 18.
    /// </summary>
    public const int PressAlarmFieldNumber = 9;
    private bool hasPressAlarm;
    private global::google.protobuf.UInt32Value pressAlarm_;
    public bool HasPressAlarm {
      get { return hasPressAlarm; }
    }
    public global::google.protobuf.UInt32Value PressAlarm {
      get { return pressAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, key 82. "AllNG" is index 0, the first entry of both parallel arrays.
    /// </summary>
    public const int AllNGFieldNumber = 10;
    private bool hasAllNG;
    private global::google.protobuf.UInt32Value allNG_;
    public bool HasAllNG {
      get { return hasAllNG; }
    }
    public global::google.protobuf.UInt32Value AllNG {
      get { return allNG_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, key 90, name index 19.
    /// </summary>
    public const int PressChangeFieldNumber = 11;
    private bool hasPressChange;
    private global::google.protobuf.UInt32Value pressChange_;
    public bool HasPressChange {
      get { return hasPressChange; }
    }
    public global::google.protobuf.UInt32Value PressChange {
      get { return pressChange_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, key 98, name index 1.
    /// </summary>
    public const int AutoStatusFieldNumber = 12;
    private bool hasAutoStatus;
    private global::google.protobuf.UInt32Value autoStatus_;
    public bool HasAutoStatus {
      get { return hasAutoStatus; }
    }
    public global::google.protobuf.UInt32Value AutoStatus {
      get { return autoStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, key 106, name index 17.
    /// </summary>
    public const int PowerCaliFieldNumber = 13;
    private bool hasPowerCali;
    private global::google.protobuf.UInt32Value powerCali_;
    public bool HasPowerCali {
      get { return hasPowerCali; }
    }
    public global::google.protobuf.UInt32Value PowerCali {
      get { return powerCali_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 14, key 114, name index 26.
    /// </summary>
    public const int TestingAddrFieldNumber = 14;
    private bool hasTestingAddr;
    private global::google.protobuf.UInt32Value testingAddr_;
    public bool HasTestingAddr {
      get { return hasTestingAddr; }
    }
    public global::google.protobuf.UInt32Value TestingAddr {
      get { return testingAddr_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 15, key 122, name index 2. 122 is the largest key here below 128, so fields 1 to 15
    /// take a one-byte key on the wire.
    /// </summary>
    public const int BarCodeBindFieldNumber = 15;
    private bool hasBarCodeBind;
    private global::google.protobuf.UInt32Value barCodeBind_;
    public bool HasBarCodeBind {
      get { return hasBarCodeBind; }
    }
    public global::google.protobuf.UInt32Value BarCodeBind {
      get { return barCodeBind_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 16, key 130, name index 8. From here through field 30 the key is 128 or more, so its
    /// varint takes two bytes.
    /// </summary>
    public const int FixShieldFieldNumber = 16;
    private bool hasFixShield;
    private global::google.protobuf.UInt32Value fixShield_;
    public bool HasFixShield {
      get { return hasFixShield; }
    }
    public global::google.protobuf.UInt32Value FixShield {
      get { return fixShield_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 17, key 138, name index 25.
    /// </summary>
    public const int SmokeAlarmOppFieldNumber = 17;
    private bool hasSmokeAlarmOpp;
    private global::google.protobuf.UInt32Value smokeAlarmOpp_;
    public bool HasSmokeAlarmOpp {
      get { return hasSmokeAlarmOpp; }
    }
    public global::google.protobuf.UInt32Value SmokeAlarmOpp {
      get { return smokeAlarmOpp_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 18, key 146, name index 9.
    /// </summary>
    public const int FixStatusFieldNumber = 18;
    private bool hasFixStatus;
    private global::google.protobuf.UInt32Value fixStatus_;
    public bool HasFixStatus {
      get { return hasFixStatus; }
    }
    public global::google.protobuf.UInt32Value FixStatus {
      get { return fixStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 19, key 154, name index 11.
    /// </summary>
    public const int FixTempRangeOppFieldNumber = 19;
    private bool hasFixTempRangeOpp;
    private global::google.protobuf.UInt32Value fixTempRangeOpp_;
    public bool HasFixTempRangeOpp {
      get { return hasFixTempRangeOpp; }
    }
    public global::google.protobuf.UInt32Value FixTempRangeOpp {
      get { return fixTempRangeOpp_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 20, key 162, name index 13.
    /// </summary>
    public const int HeartFieldNumber = 20;
    private bool hasHeart;
    private global::google.protobuf.UInt32Value heart_;
    public bool HasHeart {
      get { return hasHeart; }
    }
    public global::google.protobuf.UInt32Value Heart {
      get { return heart_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 21, key 170, name index 12.
    /// </summary>
    public const int Form5VerrFieldNumber = 21;
    private bool hasForm5Verr;
    private global::google.protobuf.UInt32Value form5Verr_;
    public bool HasForm5Verr {
      get { return hasForm5Verr; }
    }
    public global::google.protobuf.UInt32Value Form5Verr {
      get { return form5Verr_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 22, key 178, name index 4.
    /// </summary>
    public const int FireAlarmFieldNumber = 22;
    private bool hasFireAlarm;
    private global::google.protobuf.UInt32Value fireAlarm_;
    public bool HasFireAlarm {
      get { return hasFireAlarm; }
    }
    public global::google.protobuf.UInt32Value FireAlarm {
      get { return fireAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 23, key 186, name index 5.
    /// </summary>
    public const int FixDoorCloseFieldNumber = 23;
    private bool hasFixDoorClose;
    private global::google.protobuf.UInt32Value fixDoorClose_;
    public bool HasFixDoorClose {
      get { return hasFixDoorClose; }
    }
    public global::google.protobuf.UInt32Value FixDoorClose {
      get { return fixDoorClose_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 24, key 194, name index 6.
    /// </summary>
    public const int FixOpenFieldNumber = 24;
    private bool hasFixOpen;
    private global::google.protobuf.UInt32Value fixOpen_;
    public bool HasFixOpen {
      get { return hasFixOpen; }
    }
    public global::google.protobuf.UInt32Value FixOpen {
      get { return fixOpen_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 25, key 202, name index 28.
    /// </summary>
    public const int WholeErrorFieldNumber = 25;
    private bool hasWholeError;
    private global::google.protobuf.UInt32Value wholeError_;
    public bool HasWholeError {
      get { return hasWholeError; }
    }
    public global::google.protobuf.UInt32Value WholeError {
      get { return wholeError_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 26, key 210, name index 24.
    /// </summary>
    public const int SmokeAlarm2FieldNumber = 26;
    private bool hasSmokeAlarm2;
    private global::google.protobuf.UInt32Value smokeAlarm2_;
    public bool HasSmokeAlarm2 {
      get { return hasSmokeAlarm2; }
    }
    public global::google.protobuf.UInt32Value SmokeAlarm2 {
      get { return smokeAlarm2_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 27, key 218, name index 14. The backing field keeps the leading "mESF" casing of the
    /// property name.
    /// </summary>
    public const int MESFireAlarmFieldNumber = 27;
    private bool hasMESFireAlarm;
    private global::google.protobuf.UInt32Value mESFireAlarm_;
    public bool HasMESFireAlarm {
      get { return hasMESFireAlarm; }
    }
    public global::google.protobuf.UInt32Value MESFireAlarm {
      get { return mESFireAlarm_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 28, key 226, name index 7.
    /// </summary>
    public const int FixReqSprayFieldNumber = 28;
    private bool hasFixReqSpray;
    private global::google.protobuf.UInt32Value fixReqSpray_;
    public bool HasFixReqSpray {
      get { return hasFixReqSpray; }
    }
    public global::google.protobuf.UInt32Value FixReqSpray {
      get { return fixReqSpray_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 29, key 234, name index 27.
    /// </summary>
    public const int TurnCapFieldNumber = 29;
    private bool hasTurnCap;
    private global::google.protobuf.UInt32Value turnCap_;
    public bool HasTurnCap {
      get { return hasTurnCap; }
    }
    public global::google.protobuf.UInt32Value TurnCap {
      get { return turnCap_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 30, key 242, name index 3. It is the highest field number and is written last among
    /// the known fields.
    /// </summary>
    public const int FanStatusFieldNumber = 30;
    private bool hasFanStatus;
    private global::google.protobuf.UInt32Value fanStatus_;
    public bool HasFanStatus {
      get { return hasFanStatus; }
    }
    public global::google.protobuf.UInt32Value FanStatus {
      get { return fanStatus_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally, since no field here has to be present. The builder's
    /// IsInitialized forwards to this, so building or parsing never fails for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the fields whose has-flag is set, in ascending field number, then the preserved
    /// unknown fields. A message with no flags set and no unknown fields writes zero bytes. Each
    /// call passes both the number and the wire name, so a stream that writes by name can use the
    /// name.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is discarded. The call fills memoizedSerializedSize before any bytes go
      // out, so later SerializedSize reads return the cached total.
      CalcSerializedSize();
      // The name array is in sort order, so each WriteMessage call below picks its name by sorted
      // index rather than by field number. For example, field 1 uses index 22.
      string[] field_names = _tProtoAUStatusItemFieldNames;
      // Presence is decided by the has-flag alone. A set field holding the default wrapper is
      // still written, while an unset one is skipped.
      if (hasRunStatus) {
        output.WriteMessage(1, field_names[22], RunStatus);
      }
      if (hasRequest) {
        output.WriteMessage(2, field_names[21], Request);
      }
      if (hasWorkFinish) {
        output.WriteMessage(3, field_names[29], WorkFinish);
      }
      if (hasReqStop) {
        output.WriteMessage(4, field_names[20], ReqStop);
      }
      if (hasMove2) {
        output.WriteMessage(5, field_names[16], Move2);
      }
      if (hasSmokeAlarm1) {
        output.WriteMessage(6, field_names[23], SmokeAlarm1);
      }
      if (hasMaterial) {
        output.WriteMessage(7, field_names[15], Material);
      }
      if (hasFixTempRange) {
        output.WriteMessage(8, field_names[10], FixTempRange);
      }
      if (hasPressAlarm) {
        output.WriteMessage(9, field_names[18], PressAlarm);
      }
      if (hasAllNG) {
        // Field 10 takes index 0 because "AllNG" sorts first. The indices look scrambled only
        // because they follow name order.
        output.WriteMessage(10, field_names[0], AllNG);
      }
      if (hasPressChange) {
        output.WriteMessage(11, field_names[19], PressChange);
      }
      if (hasAutoStatus) {
        output.WriteMessage(12, field_names[1], AutoStatus);
      }
      if (hasPowerCali) {
        output.WriteMessage(13, field_names[17], PowerCali);
      }
      if (hasTestingAddr) {
        output.WriteMessage(14, field_names[26], TestingAddr);
      }
      if (hasBarCodeBind) {
        output.WriteMessage(15, field_names[2], BarCodeBind);
      }
      if (hasFixShield) {
        // Field 16 is the first whose key, 130, is encoded in two bytes. Nothing in this method
        // depends on that; the stream handles key width.
        output.WriteMessage(16, field_names[8], FixShield);
      }
      if (hasSmokeAlarmOpp) {
        output.WriteMessage(17, field_names[25], SmokeAlarmOpp);
      }
      if (hasFixStatus) {
        output.WriteMessage(18, field_names[9], FixStatus);
      }
      if (hasFixTempRangeOpp) {
        output.WriteMessage(19, field_names[11], FixTempRangeOpp);
      }
      if (hasHeart) {
        output.WriteMessage(20, field_names[13], Heart);
      }
      if (hasForm5Verr) {
        output.WriteMessage(21, field_names[12], Form5Verr);
      }
      if (hasFireAlarm) {
        output.WriteMessage(22, field_names[4], FireAlarm);
      }
      if (hasFixDoorClose) {
        output.WriteMessage(23, field_names[5], FixDoorClose);
      }
      if (hasFixOpen) {
        output.WriteMessage(24, field_names[6], FixOpen);
      }
      if (hasWholeError) {
        output.WriteMessage(25, field_names[28], WholeError);
      }
      if (hasSmokeAlarm2) {
        output.WriteMessage(26, field_names[24], SmokeAlarm2);
      }
      if (hasMESFireAlarm) {
        output.WriteMessage(27, field_names[14], MESFireAlarm);
      }
      if (hasFixReqSpray) {
        output.WriteMessage(28, field_names[7], FixReqSpray);
      }
      if (hasTurnCap) {
        output.WriteMessage(29, field_names[27], TurnCap);
      }
      if (hasFanStatus) {
        output.WriteMessage(30, field_names[3], FanStatus);
      }
      // Unknown fields are written after all known fields. Data read under keys this class does
      // not recognise survives a parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Sentinel -1 means "not yet computed", since a real size is never negative. No code shown
    /// here resets it once it holds a value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached total when present and otherwise computes and caches it. Repeated calls,
    /// such as from an enclosing message computing its own length, cost the full sum only once.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of every set field plus the unknown fields. For each field
    /// ComputeMessageSize counts the key, the length prefix and the nested bytes. For example, a
    /// wrapper serialising to 3 bytes costs 1 + 1 + 3 = 5 bytes as field 1 and 2 + 1 + 3 = 6 bytes
    /// as field 16, because of the two-byte key.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // Same cache check as SerializedSize, because WriteTo calls this method directly.
      if (size != -1) return size;

      // Starting from zero means a message with nothing set and no unknown fields has size 0,
      // matching the empty output of WriteTo.
      size = 0;
      if (hasRunStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, RunStatus);
      }
      if (hasRequest) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Request);
      }
      if (hasWorkFinish) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, WorkFinish);
      }
      if (hasReqStop) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, ReqStop);
      }
      if (hasMove2) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Move2);
      }
      if (hasSmokeAlarm1) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, SmokeAlarm1);
      }
      if (hasMaterial) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Material);
      }
      if (hasFixTempRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, FixTempRange);
      }
      if (hasPressAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, PressAlarm);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, AllNG);
      }
      if (hasPressChange) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, PressChange);
      }
      if (hasAutoStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, AutoStatus);
      }
      if (hasPowerCali) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, PowerCali);
      }
      if (hasTestingAddr) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, TestingAddr);
      }
      if (hasBarCodeBind) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, BarCodeBind);
      }
      if (hasFixShield) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, FixShield);
      }
      if (hasSmokeAlarmOpp) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, SmokeAlarmOpp);
      }
      if (hasFixStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, FixStatus);
      }
      if (hasFixTempRangeOpp) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, FixTempRangeOpp);
      }
      if (hasHeart) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, Heart);
      }
      if (hasForm5Verr) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, Form5Verr);
      }
      if (hasFireAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, FireAlarm);
      }
      if (hasFixDoorClose) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, FixDoorClose);
      }
      if (hasFixOpen) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, FixOpen);
      }
      if (hasWholeError) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, WholeError);
      }
      if (hasSmokeAlarm2) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, SmokeAlarm2);
      }
      if (hasMESFireAlarm) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, MESFireAlarm);
      }
      if (hasFixReqSpray) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, FixReqSpray);
      }
      if (hasTurnCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, TurnCap);
      }
      if (hasFanStatus) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, FanStatus);
      }
      // Includes the unknown fields so the total matches exactly what WriteTo emits.
      size += UnknownFields.SerializedSize;
      // Stores the result for later calls.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the whole input into it, and returns
    /// the message from BuildParsed. The overloads differ only in the input source and whether an
    /// extension registry is given. Malformed data surfaces as an exception from MergeFrom, such as
    /// InvalidTag for a zero key without a name.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    /// <summary>
    /// The registry is passed through MergeFrom. This class's own parse loop only forwards it to
    /// nested ReadMessage calls and to unknown-field parsing.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Byte-array input is treated as exactly one message occupying the whole array.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static TProtoAUStatusItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The stream is read as one message to its end. Use ParseDelimitedFrom to read several
    /// messages from one stream.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAUStatusItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Takes an already-open coded stream. This is the form the other overloads funnel into once
    /// their input is wrapped.
    /// </summary>
    public static TProtoAUStatusItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static TProtoAUStatusItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes. This lets successive messages
    /// be read one after another from the same stream.
    /// </summary>
    public static TProtoAUStatusItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TProtoAUStatusItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked on the builder through
    /// resultIsReadOnly, not on the message.
    /// </summary>
    private TProtoAUStatusItem MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A new builder starts from the shared default instance and allocates its own message only on
    /// the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance. PrepareBuilder copies it before the first change, so
    /// this message is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Same sharing as ToBuilder. The prototype is left untouched by anything done through the
    /// returned builder.
    /// </summary>
    public static Builder CreateBuilder(TProtoAUStatusItem prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Private, so instances come only from the default field and from PrepareBuilder. Both start
    /// with every flag false and every reference null.
    /// </summary>
    private TProtoAUStatusItem() { }
    /// <summary>
    /// Reads PlcStatusInfo.Descriptor and discards the comparison. The read is enough to run
    /// PlcStatusInfo's static initialisation, so the descriptor and accessor table that Descriptor
    /// and InternalFieldAccessors return are set up before this class is used.
    /// </summary>
    static TProtoAUStatusItem() {
      object.ReferenceEquals(global::SELNEVEX.PlcStatusInfo.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAUStatusItem, Builder> {
      /// <summary>
      /// Lets base-class methods return this builder typed as Builder, so chained calls keep the
      /// concrete type.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts read-only on the shared default, so the first setter allocates a private copy
      /// instead of changing DefaultInstance for every user.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying. It is used by CreateBuilder(prototype), ToBuilder and
      /// Clone. The read-only flag makes the first mutation copy first.
      /// </summary>
      internal Builder(TProtoAUStatusItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder: the shared default, a prototype, or a
      /// message already returned by BuildPartial. Every mutator calls PrepareBuilder, which clears
      /// it by making a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The message being assembled. Setters write its private fields directly, which works
      /// because Builder is nested in TProtoAUStatusItem.
      /// </summary>
      private TProtoAUStatusItem result;

      /// <summary>
      /// Copy-on-write step. When result is shared, it swaps in a fresh empty message and copies
      /// the old contents across with MergeFrom. When result is already private it does nothing, so
      /// calling it repeatedly is cheap. It returns the writable message.
      /// </summary>
      private TProtoAUStatusItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAUStatusItem original = result;
          // A fresh instance has all flags false. Anything the original had set comes back through
          // the merge on the next lines.
          result = new TProtoAUStatusItem();
          // Cleared before merging, because MergeFrom calls PrepareBuilder again. With the flag
          // already false, that inner call returns at once instead of copying a second time.
          resultIsReadOnly = false;
          // When the original is the default instance, MergeFrom returns immediately and the fresh
          // empty message is kept as is.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Forwards to the message, which always reports true, so the builder never blocks Build for
      /// missing fields.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property, and going through PrepareBuilder
      /// ensures it always gets a private, writable copy.
      /// </summary>
      protected override TProtoAUStatusItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields and unknown fields by pointing back at the shared default without
      /// allocating. The next setter copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While result is shared, the clone can share it too, because both builders copy before
      /// changing it.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          // While result is private, the clone gets its own message built by merging. The
          // UInt32Value objects stored in the fields end up referenced by both builders, since
          // MergeX stores the passed wrapper when the field is unset.
          return new Builder().MergeFrom(result);
        }
      }

      /// <summary>
      /// Same descriptor as the message type's static property.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return TProtoAUStatusItem.Descriptor; }
      }

      /// <summary>
      /// Same shared default as TProtoAUStatusItem.DefaultInstance.
      /// </summary>
      public override TProtoAUStatusItem DefaultInstanceForType {
        get { return TProtoAUStatusItem.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current message without an initialisation check; that check would never fail
      /// here anyway. When result is still shared, for example straight after construction or
      /// Clear, that shared object is returned.
      /// </summary>
      public override TProtoAUStatusItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marked read-only before returning, so a later setter on this builder copies first and
        // the message just handed out never changes.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type takes the typed field-by-field path. Any other IMessage goes
      /// to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAUStatusItem) {
          return MergeFrom((TProtoAUStatusItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies every field that other has set, merging into fields already set here and filling
      /// the rest. Fields unset in other are left as they are. Unknown fields are combined at the
      /// end.
      /// </summary>
      public override Builder MergeFrom(TProtoAUStatusItem other) {
        // Returns early for the shared default, which has no field set, so merging it would change
        // nothing. This also skips PrepareBuilder, so a shared result is not copied for nothing.
        if (other == TProtoAUStatusItem.DefaultInstance) return this;
        // Makes result private once before the per-field calls. Each MergeX calls PrepareBuilder
        // again, but after this it is a no-op.
        PrepareBuilder();
        // Only other's has-flag decides whether a field takes part. Reading other.RunStatus on an
        // unset field would yield the default wrapper.
        if (other.HasRunStatus) {
          MergeRunStatus(other.RunStatus);
        }
        if (other.HasRequest) {
          MergeRequest(other.Request);
        }
        if (other.HasWorkFinish) {
          MergeWorkFinish(other.WorkFinish);
        }
        if (other.HasReqStop) {
          MergeReqStop(other.ReqStop);
        }
        if (other.HasMove2) {
          MergeMove2(other.Move2);
        }
        if (other.HasSmokeAlarm1) {
          MergeSmokeAlarm1(other.SmokeAlarm1);
        }
        if (other.HasMaterial) {
          MergeMaterial(other.Material);
        }
        if (other.HasFixTempRange) {
          MergeFixTempRange(other.FixTempRange);
        }
        if (other.HasPressAlarm) {
          MergePressAlarm(other.PressAlarm);
        }
        if (other.HasAllNG) {
          MergeAllNG(other.AllNG);
        }
        if (other.HasPressChange) {
          MergePressChange(other.PressChange);
        }
        if (other.HasAutoStatus) {
          MergeAutoStatus(other.AutoStatus);
        }
        if (other.HasPowerCali) {
          MergePowerCali(other.PowerCali);
        }
        if (other.HasTestingAddr) {
          MergeTestingAddr(other.TestingAddr);
        }
        if (other.HasBarCodeBind) {
          MergeBarCodeBind(other.BarCodeBind);
        }
        if (other.HasFixShield) {
          MergeFixShield(other.FixShield);
        }
        if (other.HasSmokeAlarmOpp) {
          MergeSmokeAlarmOpp(other.SmokeAlarmOpp);
        }
        if (other.HasFixStatus) {
          MergeFixStatus(other.FixStatus);
        }
        if (other.HasFixTempRangeOpp) {
          MergeFixTempRangeOpp(other.FixTempRangeOpp);
        }
        if (other.HasHeart) {
          MergeHeart(other.Heart);
        }
        if (other.HasForm5Verr) {
          MergeForm5Verr(other.Form5Verr);
        }
        if (other.HasFireAlarm) {
          MergeFireAlarm(other.FireAlarm);
        }
        if (other.HasFixDoorClose) {
          MergeFixDoorClose(other.FixDoorClose);
        }
        if (other.HasFixOpen) {
          MergeFixOpen(other.FixOpen);
        }
        if (other.HasWholeError) {
          MergeWholeError(other.WholeError);
        }
        if (other.HasSmokeAlarm2) {
          MergeSmokeAlarm2(other.SmokeAlarm2);
        }
        if (other.HasMESFireAlarm) {
          MergeMESFireAlarm(other.MESFireAlarm);
        }
        if (other.HasFixReqSpray) {
          MergeFixReqSpray(other.FixReqSpray);
        }
        if (other.HasTurnCap) {
          MergeTurnCap(other.TurnCap);
        }
        if (other.HasFanStatus) {
          MergeFanStatus(other.FanStatus);
        }
        // Unknown fields from other are added to this builder's, after all known fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads key/value pairs until the input ends or an end-group key appears. Known keys are
      /// merged into their fields, and everything else is kept in the unknown-field set. Fields
      /// already set on the builder are merged with the incoming data rather than overwritten.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unrecognised key, so input made only of known fields allocates
        // no unknown-field builder.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at end of input. It may also return key 0 with a field name, from
        // a stream that identifies fields by name rather than by number.
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based key is turned into a numeric key through the two parallel arrays. For
          // example, "Heart" is found at index 13, and _tProtoAUStatusItemFieldTags[13] is 162,
          // field 20's key, which the switch below then handles.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAUStatusItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAUStatusItemFieldTags[field_ordinal];
            else {
              // Seeded from the current UnknownFields, so unknown data gathered by earlier merges
              // is kept alongside the new entries.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name has no numeric key, so it is stored by name. The continue
              // skips the switch, where key 0 would throw.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default label sits among the cases but applies only to keys no case matches; in C#
          // label order does not change which case runs.
          switch (tag) {
            // Key 0 with no field name is never valid on the wire, so parsing stops with an
            // exception. Fields merged so far stay on the builder.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group key closes an enclosing group. The loop stops here without reading
              // further, and the unknown fields gathered so far are committed first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other key, including one for a known field number with an unexpected wire
              // type, is preserved as unknown rather than dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Key 10 = 1 * 8 + 2: field 1, RunStatus, length-delimited. Each case below reads one
            // nested UInt32Value the same way.
            case 10: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // When the field is already set, its current value goes into the sub-builder first,
              // so a field occurring twice in the input, or a merge onto a filled builder,
              // combines both values rather than replacing.
              if (result.hasRunStatus) {
                subBuilder.MergeFrom(RunStatus);
              }
              // Reads the length prefix and then that many bytes into subBuilder, merging them
              // over whatever was loaded above.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigns through the builder property, which calls SetRunStatus and so also sets
              // hasRunStatus.
              RunStatus = subBuilder.BuildPartial();
              break;
            }
            // Key 18: field 2, Request.
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRequest) {
                subBuilder.MergeFrom(Request);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Request = subBuilder.BuildPartial();
              break;
            }
            // Key 26: field 3, WorkFinish.
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWorkFinish) {
                subBuilder.MergeFrom(WorkFinish);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WorkFinish = subBuilder.BuildPartial();
              break;
            }
            // Key 34: field 4, ReqStop.
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasReqStop) {
                subBuilder.MergeFrom(ReqStop);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReqStop = subBuilder.BuildPartial();
              break;
            }
            // Key 42: field 5, Move2.
            case 42: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMove2) {
                subBuilder.MergeFrom(Move2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Move2 = subBuilder.BuildPartial();
              break;
            }
            // Key 50: field 6, SmokeAlarm1.
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarm1) {
                subBuilder.MergeFrom(SmokeAlarm1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarm1 = subBuilder.BuildPartial();
              break;
            }
            // Key 58: field 7, Material.
            case 58: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMaterial) {
                subBuilder.MergeFrom(Material);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Material = subBuilder.BuildPartial();
              break;
            }
            // Key 66: field 8, FixTempRange.
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixTempRange) {
                subBuilder.MergeFrom(FixTempRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixTempRange = subBuilder.BuildPartial();
              break;
            }
            // Key 74: field 9, PressAlarm.
            case 74: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressAlarm) {
                subBuilder.MergeFrom(PressAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressAlarm = subBuilder.BuildPartial();
              break;
            }
            // Key 82: field 10, AllNG.
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAllNG) {
                subBuilder.MergeFrom(AllNG);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AllNG = subBuilder.BuildPartial();
              break;
            }
            // Key 90: field 11, PressChange.
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPressChange) {
                subBuilder.MergeFrom(PressChange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PressChange = subBuilder.BuildPartial();
              break;
            }
            // Key 98: field 12, AutoStatus.
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasAutoStatus) {
                subBuilder.MergeFrom(AutoStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoStatus = subBuilder.BuildPartial();
              break;
            }
            // Key 106: field 13, PowerCali.
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPowerCali) {
                subBuilder.MergeFrom(PowerCali);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerCali = subBuilder.BuildPartial();
              break;
            }
            // Key 114: field 14, TestingAddr.
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTestingAddr) {
                subBuilder.MergeFrom(TestingAddr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TestingAddr = subBuilder.BuildPartial();
              break;
            }
            // Key 122: field 15, BarCodeBind. It is the last key that fits in one varint byte.
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasBarCodeBind) {
                subBuilder.MergeFrom(BarCodeBind);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BarCodeBind = subBuilder.BuildPartial();
              break;
            }
            // Key 130: field 16, FixShield. 130 >> 3 = 16 and 130 & 7 = 2. The stream decodes this
            // key from two bytes.
            case 130: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixShield) {
                subBuilder.MergeFrom(FixShield);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixShield = subBuilder.BuildPartial();
              break;
            }
            // Key 138: field 17, SmokeAlarmOpp.
            case 138: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarmOpp) {
                subBuilder.MergeFrom(SmokeAlarmOpp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarmOpp = subBuilder.BuildPartial();
              break;
            }
            // Key 146: field 18, FixStatus.
            case 146: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixStatus) {
                subBuilder.MergeFrom(FixStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixStatus = subBuilder.BuildPartial();
              break;
            }
            // Key 154: field 19, FixTempRangeOpp.
            case 154: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixTempRangeOpp) {
                subBuilder.MergeFrom(FixTempRangeOpp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixTempRangeOpp = subBuilder.BuildPartial();
              break;
            }
            // Key 162: field 20, Heart. This is also where a name-based "Heart" lands after the
            // array lookup above.
            case 162: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasHeart) {
                subBuilder.MergeFrom(Heart);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Heart = subBuilder.BuildPartial();
              break;
            }
            // Key 170: field 21, Form5Verr.
            case 170: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasForm5Verr) {
                subBuilder.MergeFrom(Form5Verr);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Form5Verr = subBuilder.BuildPartial();
              break;
            }
            // Key 178: field 22, FireAlarm.
            case 178: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFireAlarm) {
                subBuilder.MergeFrom(FireAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireAlarm = subBuilder.BuildPartial();
              break;
            }
            // Key 186: field 23, FixDoorClose.
            case 186: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixDoorClose) {
                subBuilder.MergeFrom(FixDoorClose);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixDoorClose = subBuilder.BuildPartial();
              break;
            }
            // Key 194: field 24, FixOpen.
            case 194: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixOpen) {
                subBuilder.MergeFrom(FixOpen);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixOpen = subBuilder.BuildPartial();
              break;
            }
            // Key 202: field 25, WholeError.
            case 202: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasWholeError) {
                subBuilder.MergeFrom(WholeError);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WholeError = subBuilder.BuildPartial();
              break;
            }
            // Key 210: field 26, SmokeAlarm2.
            case 210: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSmokeAlarm2) {
                subBuilder.MergeFrom(SmokeAlarm2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SmokeAlarm2 = subBuilder.BuildPartial();
              break;
            }
            // Key 218: field 27, MESFireAlarm.
            case 218: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasMESFireAlarm) {
                subBuilder.MergeFrom(MESFireAlarm);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MESFireAlarm = subBuilder.BuildPartial();
              break;
            }
            // Key 226: field 28, FixReqSpray.
            case 226: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFixReqSpray) {
                subBuilder.MergeFrom(FixReqSpray);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixReqSpray = subBuilder.BuildPartial();
              break;
            }
            // Key 234: field 29, TurnCap.
            case 234: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTurnCap) {
                subBuilder.MergeFrom(TurnCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TurnCap = subBuilder.BuildPartial();
              break;
            }
            // Key 242: field 30, FanStatus, the largest known key.
            case 242: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFanStatus) {
                subBuilder.MergeFrom(FanStatus);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FanStatus = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached at end of input. The unknown fields gathered in the loop replace the builder's
        // set, which already includes the earlier entries it was seeded from.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag straight from result without PrepareBuilder, so checking presence never
      /// forces a copy of a shared message.
      /// </summary>
      public bool HasRunStatus {
       get { return result.hasRunStatus; }
      }
      /// <summary>
      /// The getter goes through the message property, so an unset field reads as the default
      /// wrapper. The setter delegates to SetRunStatus, so assigning null throws.
      /// </summary>
      public global::google.protobuf.UInt32Value RunStatus {
        get { return result.RunStatus; }
        set { SetRunStatus(value); }
      }
      /// <summary>
      /// Replaces any current value outright, unlike MergeRunStatus. Null is rejected before
      /// PrepareBuilder runs, so a failed call leaves the builder untouched.
      /// </summary>
      public Builder SetRunStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRunStatus = true;
        result.runStatus_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of the call, not the
      /// builder itself.
      /// </summary>
      public Builder SetRunStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRunStatus = true;
        result.runStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines value into the current field. When the field is set to a non-default wrapper,
      /// both are merged through UInt32Value's own builder. Otherwise value is stored as is. Either
      /// way the field ends up marked set. This is the path the typed MergeFrom uses for each
      /// field.
      /// </summary>
      public Builder MergeRunStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When the stored wrapper is the shared default, merging into it gives the same result as
        // taking value directly, so the builder allocation is skipped.
        if (result.hasRunStatus &&
            result.runStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            // The merged wrapper is a new object. The previously stored wrapper and value are both
            // left as they were.
            result.runStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.runStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.runStatus_ = value;
        }
        result.hasRunStatus = true;
        return this;
      }
      /// <summary>
      /// Sets the flag to false and the reference to null together. WriteTo then skips the field,
      /// and the getter falls back to the default wrapper.
      /// </summary>
      public Builder ClearRunStatus() {
        PrepareBuilder();
        result.hasRunStatus = false;
        result.runStatus_ = null;
        return this;
      }

      public bool HasRequest {
       get { return result.hasRequest; }
      }
      public global::google.protobuf.UInt32Value Request {
        get { return result.Request; }
        set { SetRequest(value); }
      }
      public Builder SetRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = value;
        return this;
      }
      public Builder SetRequest(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRequest = true;
        result.request_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeRunStatus. The typed MergeFrom calls it when other.HasRequest is
      /// true.
      /// </summary>
      public Builder MergeRequest(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRequest &&
            result.request_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.request_ = global::google.protobuf.UInt32Value.CreateBuilder(result.request_).MergeFrom(value).BuildPartial();
        } else {
          result.request_ = value;
        }
        result.hasRequest = true;
        return this;
      }
      public Builder ClearRequest() {
        PrepareBuilder();
        result.hasRequest = false;
        result.request_ = null;
        return this;
      }

      public bool HasWorkFinish {
       get { return result.hasWorkFinish; }
      }
      public global::google.protobuf.UInt32Value WorkFinish {
        get { return result.WorkFinish; }
        set { SetWorkFinish(value); }
      }
      public Builder SetWorkFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWorkFinish = true;
        result.workFinish_ = value;
        return this;
      }
      public Builder SetWorkFinish(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWorkFinish = true;
        result.workFinish_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule; it receives other.WorkFinish during a typed MergeFrom.
      /// </summary>
      public Builder MergeWorkFinish(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWorkFinish &&
            result.workFinish_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.workFinish_ = global::google.protobuf.UInt32Value.CreateBuilder(result.workFinish_).MergeFrom(value).BuildPartial();
        } else {
          result.workFinish_ = value;
        }
        result.hasWorkFinish = true;
        return this;
      }
      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.hasWorkFinish = false;
        result.workFinish_ = null;
        return this;
      }

      public bool HasReqStop {
       get { return result.hasReqStop; }
      }
      public global::google.protobuf.UInt32Value ReqStop {
        get { return result.ReqStop; }
        set { SetReqStop(value); }
      }
      public Builder SetReqStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReqStop = true;
        result.reqStop_ = value;
        return this;
      }
      public Builder SetReqStop(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReqStop = true;
        result.reqStop_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for field 4. A set, non-default ReqStop is merged with value rather than
      /// replaced.
      /// </summary>
      public Builder MergeReqStop(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReqStop &&
            result.reqStop_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.reqStop_ = global::google.protobuf.UInt32Value.CreateBuilder(result.reqStop_).MergeFrom(value).BuildPartial();
        } else {
          result.reqStop_ = value;
        }
        result.hasReqStop = true;
        return this;
      }
      public Builder ClearReqStop() {
        PrepareBuilder();
        result.hasReqStop = false;
        result.reqStop_ = null;
        return this;
      }

      public bool HasMove2 {
       get { return result.hasMove2; }
      }
      public global::google.protobuf.UInt32Value Move2 {
        get { return result.Move2; }
        set { SetMove2(value); }
      }
      public Builder SetMove2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMove2 = true;
        result.move2_ = value;
        return this;
      }
      public Builder SetMove2(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMove2 = true;
        result.move2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for Move2. An unset field simply takes value.
      /// </summary>
      public Builder MergeMove2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMove2 &&
            result.move2_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.move2_ = global::google.protobuf.UInt32Value.CreateBuilder(result.move2_).MergeFrom(value).BuildPartial();
        } else {
          result.move2_ = value;
        }
        result.hasMove2 = true;
        return this;
      }
      public Builder ClearMove2() {
        PrepareBuilder();
        result.hasMove2 = false;
        result.move2_ = null;
        return this;
      }

      public bool HasSmokeAlarm1 {
       get { return result.hasSmokeAlarm1; }
      }
      public global::google.protobuf.UInt32Value SmokeAlarm1 {
        get { return result.SmokeAlarm1; }
        set { SetSmokeAlarm1(value); }
      }
      public Builder SetSmokeAlarm1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm1 = true;
        result.smokeAlarm1_ = value;
        return this;
      }
      public Builder SetSmokeAlarm1(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm1 = true;
        result.smokeAlarm1_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for SmokeAlarm1. SmokeAlarm2 and SmokeAlarmOpp have their own independent
      /// flags and methods.
      /// </summary>
      public Builder MergeSmokeAlarm1(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm1 &&
            result.smokeAlarm1_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm1_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm1_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm1_ = value;
        }
        result.hasSmokeAlarm1 = true;
        return this;
      }
      public Builder ClearSmokeAlarm1() {
        PrepareBuilder();
        result.hasSmokeAlarm1 = false;
        result.smokeAlarm1_ = null;
        return this;
      }

      public bool HasMaterial {
       get { return result.hasMaterial; }
      }
      public global::google.protobuf.UInt32Value Material {
        get { return result.Material; }
        set { SetMaterial(value); }
      }
      public Builder SetMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = value;
        return this;
      }
      public Builder SetMaterial(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaterial = true;
        result.material_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for Material, field 7.
      /// </summary>
      public Builder MergeMaterial(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaterial &&
            result.material_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.material_ = global::google.protobuf.UInt32Value.CreateBuilder(result.material_).MergeFrom(value).BuildPartial();
        } else {
          result.material_ = value;
        }
        result.hasMaterial = true;
        return this;
      }
      public Builder ClearMaterial() {
        PrepareBuilder();
        result.hasMaterial = false;
        result.material_ = null;
        return this;
      }

      public bool HasFixTempRange {
       get { return result.hasFixTempRange; }
      }
      public global::google.protobuf.UInt32Value FixTempRange {
        get { return result.FixTempRange; }
        set { SetFixTempRange(value); }
      }
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = value;
        return this;
      }
      public Builder SetFixTempRange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRange = true;
        result.fixTempRange_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixTempRange. It does not touch FixTempRangeOpp, which is a separate
      /// field, number 19.
      /// </summary>
      public Builder MergeFixTempRange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRange &&
            result.fixTempRange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRange_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRange_ = value;
        }
        result.hasFixTempRange = true;
        return this;
      }
      public Builder ClearFixTempRange() {
        PrepareBuilder();
        result.hasFixTempRange = false;
        result.fixTempRange_ = null;
        return this;
      }

      public bool HasPressAlarm {
       get { return result.hasPressAlarm; }
      }
      public global::google.protobuf.UInt32Value PressAlarm {
        get { return result.PressAlarm; }
        set { SetPressAlarm(value); }
      }
      public Builder SetPressAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressAlarm = true;
        result.pressAlarm_ = value;
        return this;
      }
      public Builder SetPressAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressAlarm = true;
        result.pressAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for PressAlarm, field 9.
      /// </summary>
      public Builder MergePressAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressAlarm &&
            result.pressAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.pressAlarm_ = value;
        }
        result.hasPressAlarm = true;
        return this;
      }
      public Builder ClearPressAlarm() {
        PrepareBuilder();
        result.hasPressAlarm = false;
        result.pressAlarm_ = null;
        return this;
      }

      public bool HasAllNG {
       get { return result.hasAllNG; }
      }
      public global::google.protobuf.UInt32Value AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }
      public Builder SetAllNG(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }
      public Builder SetAllNG(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAllNG = true;
        result.allNG_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for AllNG, field 10.
      /// </summary>
      public Builder MergeAllNG(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAllNG &&
            result.allNG_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.allNG_ = global::google.protobuf.UInt32Value.CreateBuilder(result.allNG_).MergeFrom(value).BuildPartial();
        } else {
          result.allNG_ = value;
        }
        result.hasAllNG = true;
        return this;
      }
      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = null;
        return this;
      }

      public bool HasPressChange {
       get { return result.hasPressChange; }
      }
      public global::google.protobuf.UInt32Value PressChange {
        get { return result.PressChange; }
        set { SetPressChange(value); }
      }
      public Builder SetPressChange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressChange = true;
        result.pressChange_ = value;
        return this;
      }
      public Builder SetPressChange(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressChange = true;
        result.pressChange_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for PressChange, field 11.
      /// </summary>
      public Builder MergePressChange(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressChange &&
            result.pressChange_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pressChange_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pressChange_).MergeFrom(value).BuildPartial();
        } else {
          result.pressChange_ = value;
        }
        result.hasPressChange = true;
        return this;
      }
      public Builder ClearPressChange() {
        PrepareBuilder();
        result.hasPressChange = false;
        result.pressChange_ = null;
        return this;
      }

      public bool HasAutoStatus {
       get { return result.hasAutoStatus; }
      }
      public global::google.protobuf.UInt32Value AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }
      public Builder SetAutoStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for AutoStatus, field 12.
      /// </summary>
      public Builder MergeAutoStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAutoStatus &&
            result.autoStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.autoStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.autoStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.autoStatus_ = value;
        }
        result.hasAutoStatus = true;
        return this;
      }
      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = null;
        return this;
      }

      public bool HasPowerCali {
       get { return result.hasPowerCali; }
      }
      public global::google.protobuf.UInt32Value PowerCali {
        get { return result.PowerCali; }
        set { SetPowerCali(value); }
      }
      public Builder SetPowerCali(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerCali = true;
        result.powerCali_ = value;
        return this;
      }
      public Builder SetPowerCali(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerCali = true;
        result.powerCali_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for PowerCali, field 13.
      /// </summary>
      public Builder MergePowerCali(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerCali &&
            result.powerCali_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.powerCali_ = global::google.protobuf.UInt32Value.CreateBuilder(result.powerCali_).MergeFrom(value).BuildPartial();
        } else {
          result.powerCali_ = value;
        }
        result.hasPowerCali = true;
        return this;
      }
      public Builder ClearPowerCali() {
        PrepareBuilder();
        result.hasPowerCali = false;
        result.powerCali_ = null;
        return this;
      }

      public bool HasTestingAddr {
       get { return result.hasTestingAddr; }
      }
      public global::google.protobuf.UInt32Value TestingAddr {
        get { return result.TestingAddr; }
        set { SetTestingAddr(value); }
      }
      public Builder SetTestingAddr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestingAddr = true;
        result.testingAddr_ = value;
        return this;
      }
      public Builder SetTestingAddr(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTestingAddr = true;
        result.testingAddr_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for TestingAddr, field 14.
      /// </summary>
      public Builder MergeTestingAddr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTestingAddr &&
            result.testingAddr_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.testingAddr_ = global::google.protobuf.UInt32Value.CreateBuilder(result.testingAddr_).MergeFrom(value).BuildPartial();
        } else {
          result.testingAddr_ = value;
        }
        result.hasTestingAddr = true;
        return this;
      }
      public Builder ClearTestingAddr() {
        PrepareBuilder();
        result.hasTestingAddr = false;
        result.testingAddr_ = null;
        return this;
      }

      public bool HasBarCodeBind {
       get { return result.hasBarCodeBind; }
      }
      public global::google.protobuf.UInt32Value BarCodeBind {
        get { return result.BarCodeBind; }
        set { SetBarCodeBind(value); }
      }
      public Builder SetBarCodeBind(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarCodeBind = true;
        result.barCodeBind_ = value;
        return this;
      }
      public Builder SetBarCodeBind(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBarCodeBind = true;
        result.barCodeBind_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for BarCodeBind, field 15.
      /// </summary>
      public Builder MergeBarCodeBind(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBarCodeBind &&
            result.barCodeBind_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.barCodeBind_ = global::google.protobuf.UInt32Value.CreateBuilder(result.barCodeBind_).MergeFrom(value).BuildPartial();
        } else {
          result.barCodeBind_ = value;
        }
        result.hasBarCodeBind = true;
        return this;
      }
      public Builder ClearBarCodeBind() {
        PrepareBuilder();
        result.hasBarCodeBind = false;
        result.barCodeBind_ = null;
        return this;
      }

      public bool HasFixShield {
       get { return result.hasFixShield; }
      }
      public global::google.protobuf.UInt32Value FixShield {
        get { return result.FixShield; }
        set { SetFixShield(value); }
      }
      public Builder SetFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = value;
        return this;
      }
      public Builder SetFixShield(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixShield = true;
        result.fixShield_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixShield, field 16.
      /// </summary>
      public Builder MergeFixShield(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixShield &&
            result.fixShield_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixShield_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixShield_).MergeFrom(value).BuildPartial();
        } else {
          result.fixShield_ = value;
        }
        result.hasFixShield = true;
        return this;
      }
      public Builder ClearFixShield() {
        PrepareBuilder();
        result.hasFixShield = false;
        result.fixShield_ = null;
        return this;
      }

      public bool HasSmokeAlarmOpp {
       get { return result.hasSmokeAlarmOpp; }
      }
      public global::google.protobuf.UInt32Value SmokeAlarmOpp {
        get { return result.SmokeAlarmOpp; }
        set { SetSmokeAlarmOpp(value); }
      }
      public Builder SetSmokeAlarmOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarmOpp = true;
        result.smokeAlarmOpp_ = value;
        return this;
      }
      public Builder SetSmokeAlarmOpp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarmOpp = true;
        result.smokeAlarmOpp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for SmokeAlarmOpp, field 17.
      /// </summary>
      public Builder MergeSmokeAlarmOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarmOpp &&
            result.smokeAlarmOpp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarmOpp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarmOpp_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarmOpp_ = value;
        }
        result.hasSmokeAlarmOpp = true;
        return this;
      }
      public Builder ClearSmokeAlarmOpp() {
        PrepareBuilder();
        result.hasSmokeAlarmOpp = false;
        result.smokeAlarmOpp_ = null;
        return this;
      }

      public bool HasFixStatus {
       get { return result.hasFixStatus; }
      }
      public global::google.protobuf.UInt32Value FixStatus {
        get { return result.FixStatus; }
        set { SetFixStatus(value); }
      }
      public Builder SetFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = value;
        return this;
      }
      public Builder SetFixStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixStatus = true;
        result.fixStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixStatus, field 18.
      /// </summary>
      public Builder MergeFixStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixStatus &&
            result.fixStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fixStatus_ = value;
        }
        result.hasFixStatus = true;
        return this;
      }
      public Builder ClearFixStatus() {
        PrepareBuilder();
        result.hasFixStatus = false;
        result.fixStatus_ = null;
        return this;
      }

      public bool HasFixTempRangeOpp {
       get { return result.hasFixTempRangeOpp; }
      }
      public global::google.protobuf.UInt32Value FixTempRangeOpp {
        get { return result.FixTempRangeOpp; }
        set { SetFixTempRangeOpp(value); }
      }
      public Builder SetFixTempRangeOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixTempRangeOpp = true;
        result.fixTempRangeOpp_ = value;
        return this;
      }
      public Builder SetFixTempRangeOpp(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixTempRangeOpp = true;
        result.fixTempRangeOpp_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixTempRangeOpp, field 19.
      /// </summary>
      public Builder MergeFixTempRangeOpp(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixTempRangeOpp &&
            result.fixTempRangeOpp_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixTempRangeOpp_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixTempRangeOpp_).MergeFrom(value).BuildPartial();
        } else {
          result.fixTempRangeOpp_ = value;
        }
        result.hasFixTempRangeOpp = true;
        return this;
      }
      public Builder ClearFixTempRangeOpp() {
        PrepareBuilder();
        result.hasFixTempRangeOpp = false;
        result.fixTempRangeOpp_ = null;
        return this;
      }

      public bool HasHeart {
       get { return result.hasHeart; }
      }
      public global::google.protobuf.UInt32Value Heart {
        get { return result.Heart; }
        set { SetHeart(value); }
      }
      public Builder SetHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasHeart = true;
        result.heart_ = value;
        return this;
      }
      public Builder SetHeart(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasHeart = true;
        result.heart_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for Heart, field 20.
      /// </summary>
      public Builder MergeHeart(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasHeart &&
            result.heart_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.heart_ = global::google.protobuf.UInt32Value.CreateBuilder(result.heart_).MergeFrom(value).BuildPartial();
        } else {
          result.heart_ = value;
        }
        result.hasHeart = true;
        return this;
      }
      public Builder ClearHeart() {
        PrepareBuilder();
        result.hasHeart = false;
        result.heart_ = null;
        return this;
      }

      public bool HasForm5Verr {
       get { return result.hasForm5Verr; }
      }
      public global::google.protobuf.UInt32Value Form5Verr {
        get { return result.Form5Verr; }
        set { SetForm5Verr(value); }
      }
      public Builder SetForm5Verr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasForm5Verr = true;
        result.form5Verr_ = value;
        return this;
      }
      public Builder SetForm5Verr(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasForm5Verr = true;
        result.form5Verr_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for Form5Verr, field 21.
      /// </summary>
      public Builder MergeForm5Verr(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasForm5Verr &&
            result.form5Verr_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.form5Verr_ = global::google.protobuf.UInt32Value.CreateBuilder(result.form5Verr_).MergeFrom(value).BuildPartial();
        } else {
          result.form5Verr_ = value;
        }
        result.hasForm5Verr = true;
        return this;
      }
      public Builder ClearForm5Verr() {
        PrepareBuilder();
        result.hasForm5Verr = false;
        result.form5Verr_ = null;
        return this;
      }

      public bool HasFireAlarm {
       get { return result.hasFireAlarm; }
      }
      public global::google.protobuf.UInt32Value FireAlarm {
        get { return result.FireAlarm; }
        set { SetFireAlarm(value); }
      }
      public Builder SetFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireAlarm = true;
        result.fireAlarm_ = value;
        return this;
      }
      public Builder SetFireAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireAlarm = true;
        result.fireAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FireAlarm, field 22. It is independent of MESFireAlarm, field 27.
      /// </summary>
      public Builder MergeFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireAlarm &&
            result.fireAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fireAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fireAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.fireAlarm_ = value;
        }
        result.hasFireAlarm = true;
        return this;
      }
      public Builder ClearFireAlarm() {
        PrepareBuilder();
        result.hasFireAlarm = false;
        result.fireAlarm_ = null;
        return this;
      }

      public bool HasFixDoorClose {
       get { return result.hasFixDoorClose; }
      }
      public global::google.protobuf.UInt32Value FixDoorClose {
        get { return result.FixDoorClose; }
        set { SetFixDoorClose(value); }
      }
      public Builder SetFixDoorClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixDoorClose = true;
        result.fixDoorClose_ = value;
        return this;
      }
      public Builder SetFixDoorClose(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixDoorClose = true;
        result.fixDoorClose_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixDoorClose, field 23.
      /// </summary>
      public Builder MergeFixDoorClose(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixDoorClose &&
            result.fixDoorClose_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixDoorClose_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixDoorClose_).MergeFrom(value).BuildPartial();
        } else {
          result.fixDoorClose_ = value;
        }
        result.hasFixDoorClose = true;
        return this;
      }
      public Builder ClearFixDoorClose() {
        PrepareBuilder();
        result.hasFixDoorClose = false;
        result.fixDoorClose_ = null;
        return this;
      }

      public bool HasFixOpen {
       get { return result.hasFixOpen; }
      }
      public global::google.protobuf.UInt32Value FixOpen {
        get { return result.FixOpen; }
        set { SetFixOpen(value); }
      }
      public Builder SetFixOpen(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixOpen = true;
        result.fixOpen_ = value;
        return this;
      }
      public Builder SetFixOpen(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixOpen = true;
        result.fixOpen_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixOpen, field 24.
      /// </summary>
      public Builder MergeFixOpen(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixOpen &&
            result.fixOpen_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixOpen_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixOpen_).MergeFrom(value).BuildPartial();
        } else {
          result.fixOpen_ = value;
        }
        result.hasFixOpen = true;
        return this;
      }
      public Builder ClearFixOpen() {
        PrepareBuilder();
        result.hasFixOpen = false;
        result.fixOpen_ = null;
        return this;
      }

      public bool HasWholeError {
       get { return result.hasWholeError; }
      }
      public global::google.protobuf.UInt32Value WholeError {
        get { return result.WholeError; }
        set { SetWholeError(value); }
      }
      public Builder SetWholeError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeError = true;
        result.wholeError_ = value;
        return this;
      }
      public Builder SetWholeError(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeError = true;
        result.wholeError_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for WholeError, field 25.
      /// </summary>
      public Builder MergeWholeError(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWholeError &&
            result.wholeError_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.wholeError_ = global::google.protobuf.UInt32Value.CreateBuilder(result.wholeError_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeError_ = value;
        }
        result.hasWholeError = true;
        return this;
      }
      public Builder ClearWholeError() {
        PrepareBuilder();
        result.hasWholeError = false;
        result.wholeError_ = null;
        return this;
      }

      public bool HasSmokeAlarm2 {
       get { return result.hasSmokeAlarm2; }
      }
      public global::google.protobuf.UInt32Value SmokeAlarm2 {
        get { return result.SmokeAlarm2; }
        set { SetSmokeAlarm2(value); }
      }
      public Builder SetSmokeAlarm2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmokeAlarm2 = true;
        result.smokeAlarm2_ = value;
        return this;
      }
      public Builder SetSmokeAlarm2(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSmokeAlarm2 = true;
        result.smokeAlarm2_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for SmokeAlarm2, field 26.
      /// </summary>
      public Builder MergeSmokeAlarm2(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSmokeAlarm2 &&
            result.smokeAlarm2_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.smokeAlarm2_ = global::google.protobuf.UInt32Value.CreateBuilder(result.smokeAlarm2_).MergeFrom(value).BuildPartial();
        } else {
          result.smokeAlarm2_ = value;
        }
        result.hasSmokeAlarm2 = true;
        return this;
      }
      public Builder ClearSmokeAlarm2() {
        PrepareBuilder();
        result.hasSmokeAlarm2 = false;
        result.smokeAlarm2_ = null;
        return this;
      }

      public bool HasMESFireAlarm {
       get { return result.hasMESFireAlarm; }
      }
      public global::google.protobuf.UInt32Value MESFireAlarm {
        get { return result.MESFireAlarm; }
        set { SetMESFireAlarm(value); }
      }
      public Builder SetMESFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMESFireAlarm = true;
        result.mESFireAlarm_ = value;
        return this;
      }
      public Builder SetMESFireAlarm(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMESFireAlarm = true;
        result.mESFireAlarm_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for MESFireAlarm, field 27, whose backing field is mESFireAlarm_.
      /// </summary>
      public Builder MergeMESFireAlarm(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMESFireAlarm &&
            result.mESFireAlarm_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.mESFireAlarm_ = global::google.protobuf.UInt32Value.CreateBuilder(result.mESFireAlarm_).MergeFrom(value).BuildPartial();
        } else {
          result.mESFireAlarm_ = value;
        }
        result.hasMESFireAlarm = true;
        return this;
      }
      public Builder ClearMESFireAlarm() {
        PrepareBuilder();
        result.hasMESFireAlarm = false;
        result.mESFireAlarm_ = null;
        return this;
      }

      public bool HasFixReqSpray {
       get { return result.hasFixReqSpray; }
      }
      public global::google.protobuf.UInt32Value FixReqSpray {
        get { return result.FixReqSpray; }
        set { SetFixReqSpray(value); }
      }
      public Builder SetFixReqSpray(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixReqSpray = true;
        result.fixReqSpray_ = value;
        return this;
      }
      public Builder SetFixReqSpray(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixReqSpray = true;
        result.fixReqSpray_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FixReqSpray, field 28.
      /// </summary>
      public Builder MergeFixReqSpray(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixReqSpray &&
            result.fixReqSpray_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fixReqSpray_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fixReqSpray_).MergeFrom(value).BuildPartial();
        } else {
          result.fixReqSpray_ = value;
        }
        result.hasFixReqSpray = true;
        return this;
      }
      public Builder ClearFixReqSpray() {
        PrepareBuilder();
        result.hasFixReqSpray = false;
        result.fixReqSpray_ = null;
        return this;
      }

      public bool HasTurnCap {
       get { return result.hasTurnCap; }
      }
      public global::google.protobuf.UInt32Value TurnCap {
        get { return result.TurnCap; }
        set { SetTurnCap(value); }
      }
      public Builder SetTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = value;
        return this;
      }
      public Builder SetTurnCap(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTurnCap = true;
        result.turnCap_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for TurnCap, field 29.
      /// </summary>
      public Builder MergeTurnCap(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTurnCap &&
            result.turnCap_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.turnCap_ = global::google.protobuf.UInt32Value.CreateBuilder(result.turnCap_).MergeFrom(value).BuildPartial();
        } else {
          result.turnCap_ = value;
        }
        result.hasTurnCap = true;
        return this;
      }
      public Builder ClearTurnCap() {
        PrepareBuilder();
        result.hasTurnCap = false;
        result.turnCap_ = null;
        return this;
      }

      public bool HasFanStatus {
       get { return result.hasFanStatus; }
      }
      public global::google.protobuf.UInt32Value FanStatus {
        get { return result.FanStatus; }
        set { SetFanStatus(value); }
      }
      public Builder SetFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFanStatus = true;
        result.fanStatus_ = value;
        return this;
      }
      public Builder SetFanStatus(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFanStatus = true;
        result.fanStatus_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule for FanStatus, field 30, the last field the typed MergeFrom visits before
      /// the unknown fields.
      /// </summary>
      public Builder MergeFanStatus(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFanStatus &&
            result.fanStatus_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.fanStatus_ = global::google.protobuf.UInt32Value.CreateBuilder(result.fanStatus_).MergeFrom(value).BuildPartial();
        } else {
          result.fanStatus_ = value;
        }
        result.hasFanStatus = true;
        return this;
      }
      /// <summary>
      /// Like every Clear method here, it goes through PrepareBuilder first, so clearing a field on
      /// a builder that shares a built message changes only the builder's private copy.
      /// </summary>
      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.hasFanStatus = false;
        result.fanStatus_ = null;
        return this;
      }

    }
  }

}

#endregion Designer generated code
