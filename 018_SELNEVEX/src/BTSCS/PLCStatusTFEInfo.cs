// Written in the style of the protobuf-csharp-port classes beside it (message PLCStatusTFEInfo of BTSCS/Protoc.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusTFEInfo : pb::GeneratedMessage<PLCStatusTFEInfo, PLCStatusTFEInfo.Builder>, global::SELNEVEX.ProtoInterface {
    /// <summary>
    /// Holds one immutable snapshot of PLC status readings (connection, status, auto, door, smoke,
    /// tray, pressure, temperature-alarm and vacuum values) and converts it to and from the
    /// protocol-buffer wire format. Each of the 41 fields pairs a value with a has-flag, and only
    /// fields whose flag is set are sized, written or merged. A message is produced only through
    /// its nested Builder. The Builder keeps a reference to a read-only message and copies it into
    /// a fresh writable instance on the first change, so built messages and the shared default
    /// instance never change afterwards. Parsing feeds a stream into a Builder and then builds;
    /// writing first computes and caches the serialized size and then emits the set fields in
    /// field-number order, followed by any preserved unknown fields. The static default instance is
    /// created with every has-flag false and all values zero, and it is the starting point for
    /// every new Builder.
    /// </summary>
    private static readonly PLCStatusTFEInfo defaultInstance = new PLCStatusTFEInfo().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order, as the Array.BinarySearch in the Builder's MergeFrom
    /// requires. For example "SmokeUpper" sorts before "StatusLower" because 'm' is less than 't'.
    /// A new name must be inserted at its sorted position, and its tag must go at the same index in
    /// the tag array below.
    /// </summary>
    private static readonly string[] _pLCStatusTFEInfoFieldNames = new string[] { "Auto", "ConnectStatus", "Door", "HighVaccummLower", "HighVaccummMiddle", "HighVaccummUpper", "LowVacuumLower", "LowVacuumMiddle", "LowVacuumUpper", "Pressure1Lower", "Pressure1Middle", "Pressure1Upper", "Pressure2Lower", "Pressure2Middle", "Pressure2Upper", "Pressure3Lower", "Pressure3Middle", "Pressure3Upper", "Pressure4Lower", "Pressure4Middle", "Pressure4Upper", "Smoke", "SmokeLower", "SmokeMiddle", "SmokeUpper", "StatusLower", "StatusMiddle", "StatusUpper", "TempAlarm", "Tray1Lower", "Tray1Middle", "Tray1Upper", "Tray2Lower", "Tray2Middle", "Tray2Upper", "Tray3Lower", "Tray3Middle", "Tray3Upper", "Tray4Lower", "Tray4Middle", "Tray4Upper" };
    /// <summary>
    /// These tags run parallel to the name array, so index i holds the wire tag of name i: (field
    /// number &lt;&lt; 3) | wire type. Index 0 is "Auto", field 5, varint: 5 * 8 + 0 = 40. Index 3
    /// is "HighVaccummLower", field 38, 32-bit float: 38 * 8 + 5 = 309.
    /// </summary>
    private static readonly uint[] _pLCStatusTFEInfoFieldTags = new uint[] { 40, 8, 48, 309, 301, 293, 333, 325, 317, 253, 221, 189, 261, 229, 197, 269, 237, 205, 277, 245, 213, 56, 80, 72, 64, 32, 24, 16, 280, 152, 120, 88, 160, 128, 96, 168, 136, 104, 176, 144, 112 };
    /// <summary>
    /// This is the shared, never-mutated empty message. Builders start from it, and the typed
    /// MergeFrom treats it as having nothing to merge.
    /// </summary>
    public static PLCStatusTFEInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusTFEInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusTFEInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The message descriptor comes from the BTSCS.Protoc holder. The static constructor below
    /// touches that holder so that it is initialized before this is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatusTFEInfo__Descriptor; }
    }

    /// <summary>
    /// The accessor table supplies the reflective access that the GeneratedMessage base class uses,
    /// for example in its generic merge path, as opposed to the typed members written out in this
    /// class.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusTFEInfo, PLCStatusTFEInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Protoc.internal__static_BTSCS_PLCStatusTFEInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field has a public field-number constant, a has-flag, a backing value, and read-only
    /// properties. The Builder's parse loop and setters write the flag and the value directly,
    /// because the message itself exposes no setters.
    /// </summary>
    public const int ConnectStatusFieldNumber = 1;
    /// <summary>
    /// The flag is true only after a setter or the parser has stored a value. It is what decides
    /// whether WriteTo and CalcSerializedSize include the field, so a field explicitly set to 0 is
    /// still sent.
    /// </summary>
    private bool hasConnectStatus;
    private int connectStatus_;
    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }
    /// <summary>
    /// When HasConnectStatus is false this returns 0, the field's default, so callers that need to
    /// tell "absent" from "zero" must check the has-flag first.
    /// </summary>
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int StatusUpperFieldNumber = 2;
    private bool hasStatusUpper;
    private int statusUpper_;
    public bool HasStatusUpper {
      get { return hasStatusUpper; }
    }
    public int StatusUpper {
      get { return statusUpper_; }
    }

    public const int StatusMiddleFieldNumber = 3;
    private bool hasStatusMiddle;
    private int statusMiddle_;
    public bool HasStatusMiddle {
      get { return hasStatusMiddle; }
    }
    public int StatusMiddle {
      get { return statusMiddle_; }
    }

    public const int StatusLowerFieldNumber = 4;
    private bool hasStatusLower;
    private int statusLower_;
    public bool HasStatusLower {
      get { return hasStatusLower; }
    }
    public int StatusLower {
      get { return statusLower_; }
    }

    public const int AutoFieldNumber = 5;
    private bool hasAuto;
    private int auto_;
    public bool HasAuto {
      get { return hasAuto; }
    }
    public int Auto {
      get { return auto_; }
    }

    public const int DoorFieldNumber = 6;
    private bool hasDoor;
    private int door_;
    public bool HasDoor {
      get { return hasDoor; }
    }
    public int Door {
      get { return door_; }
    }

    public const int SmokeFieldNumber = 7;
    private bool hasSmoke;
    private int smoke_;
    public bool HasSmoke {
      get { return hasSmoke; }
    }
    public int Smoke {
      get { return smoke_; }
    }

    public const int SmokeUpperFieldNumber = 8;
    private bool hasSmokeUpper;
    private int smokeUpper_;
    public bool HasSmokeUpper {
      get { return hasSmokeUpper; }
    }
    public int SmokeUpper {
      get { return smokeUpper_; }
    }

    public const int SmokeMiddleFieldNumber = 9;
    private bool hasSmokeMiddle;
    private int smokeMiddle_;
    public bool HasSmokeMiddle {
      get { return hasSmokeMiddle; }
    }
    public int SmokeMiddle {
      get { return smokeMiddle_; }
    }

    public const int SmokeLowerFieldNumber = 10;
    private bool hasSmokeLower;
    private int smokeLower_;
    public bool HasSmokeLower {
      get { return hasSmokeLower; }
    }
    public int SmokeLower {
      get { return smokeLower_; }
    }

    /// <summary>
    /// The tray fields are numbered by position across each level: 11 to 14 for Upper, 15 to 18 for
    /// Middle, and 19 to 22 for Lower. Their wire tags are therefore 88 to 112, 120 to 144 and 152
    /// to 176, all steps of 8 because they use the varint wire type.
    /// </summary>
    public const int Tray1UpperFieldNumber = 11;
    private bool hasTray1Upper;
    private int tray1Upper_;
    public bool HasTray1Upper {
      get { return hasTray1Upper; }
    }
    public int Tray1Upper {
      get { return tray1Upper_; }
    }

    public const int Tray2UpperFieldNumber = 12;
    private bool hasTray2Upper;
    private int tray2Upper_;
    public bool HasTray2Upper {
      get { return hasTray2Upper; }
    }
    public int Tray2Upper {
      get { return tray2Upper_; }
    }

    public const int Tray3UpperFieldNumber = 13;
    private bool hasTray3Upper;
    private int tray3Upper_;
    public bool HasTray3Upper {
      get { return hasTray3Upper; }
    }
    public int Tray3Upper {
      get { return tray3Upper_; }
    }

    public const int Tray4UpperFieldNumber = 14;
    private bool hasTray4Upper;
    private int tray4Upper_;
    public bool HasTray4Upper {
      get { return hasTray4Upper; }
    }
    public int Tray4Upper {
      get { return tray4Upper_; }
    }

    public const int Tray1MiddleFieldNumber = 15;
    private bool hasTray1Middle;
    private int tray1Middle_;
    public bool HasTray1Middle {
      get { return hasTray1Middle; }
    }
    public int Tray1Middle {
      get { return tray1Middle_; }
    }

    public const int Tray2MiddleFieldNumber = 16;
    private bool hasTray2Middle;
    private int tray2Middle_;
    public bool HasTray2Middle {
      get { return hasTray2Middle; }
    }
    public int Tray2Middle {
      get { return tray2Middle_; }
    }

    public const int Tray3MiddleFieldNumber = 17;
    private bool hasTray3Middle;
    private int tray3Middle_;
    public bool HasTray3Middle {
      get { return hasTray3Middle; }
    }
    public int Tray3Middle {
      get { return tray3Middle_; }
    }

    public const int Tray4MiddleFieldNumber = 18;
    private bool hasTray4Middle;
    private int tray4Middle_;
    public bool HasTray4Middle {
      get { return hasTray4Middle; }
    }
    public int Tray4Middle {
      get { return tray4Middle_; }
    }

    public const int Tray1LowerFieldNumber = 19;
    private bool hasTray1Lower;
    private int tray1Lower_;
    public bool HasTray1Lower {
      get { return hasTray1Lower; }
    }
    public int Tray1Lower {
      get { return tray1Lower_; }
    }

    public const int Tray2LowerFieldNumber = 20;
    private bool hasTray2Lower;
    private int tray2Lower_;
    public bool HasTray2Lower {
      get { return hasTray2Lower; }
    }
    public int Tray2Lower {
      get { return tray2Lower_; }
    }

    public const int Tray3LowerFieldNumber = 21;
    private bool hasTray3Lower;
    private int tray3Lower_;
    public bool HasTray3Lower {
      get { return hasTray3Lower; }
    }
    public int Tray3Lower {
      get { return tray3Lower_; }
    }

    public const int Tray4LowerFieldNumber = 22;
    private bool hasTray4Lower;
    private int tray4Lower_;
    public bool HasTray4Lower {
      get { return hasTray4Lower; }
    }
    public int Tray4Lower {
      get { return tray4Lower_; }
    }

    /// <summary>
    /// The pressure fields are floats and use wire type 5 (fixed 32 bits). The tag for field 23 is
    /// therefore 23 * 8 + 5 = 189, and the fields continue in steps of 8 up to 277 for field 34.
    /// </summary>
    public const int Pressure1UpperFieldNumber = 23;
    private bool hasPressure1Upper;
    private float pressure1Upper_;
    public bool HasPressure1Upper {
      get { return hasPressure1Upper; }
    }
    public float Pressure1Upper {
      get { return pressure1Upper_; }
    }

    public const int Pressure2UpperFieldNumber = 24;
    private bool hasPressure2Upper;
    private float pressure2Upper_;
    public bool HasPressure2Upper {
      get { return hasPressure2Upper; }
    }
    public float Pressure2Upper {
      get { return pressure2Upper_; }
    }

    public const int Pressure3UpperFieldNumber = 25;
    private bool hasPressure3Upper;
    private float pressure3Upper_;
    public bool HasPressure3Upper {
      get { return hasPressure3Upper; }
    }
    public float Pressure3Upper {
      get { return pressure3Upper_; }
    }

    public const int Pressure4UpperFieldNumber = 26;
    private bool hasPressure4Upper;
    private float pressure4Upper_;
    public bool HasPressure4Upper {
      get { return hasPressure4Upper; }
    }
    public float Pressure4Upper {
      get { return pressure4Upper_; }
    }

    public const int Pressure1MiddleFieldNumber = 27;
    private bool hasPressure1Middle;
    private float pressure1Middle_;
    public bool HasPressure1Middle {
      get { return hasPressure1Middle; }
    }
    public float Pressure1Middle {
      get { return pressure1Middle_; }
    }

    public const int Pressure2MiddleFieldNumber = 28;
    private bool hasPressure2Middle;
    private float pressure2Middle_;
    public bool HasPressure2Middle {
      get { return hasPressure2Middle; }
    }
    public float Pressure2Middle {
      get { return pressure2Middle_; }
    }

    public const int Pressure3MiddleFieldNumber = 29;
    private bool hasPressure3Middle;
    private float pressure3Middle_;
    public bool HasPressure3Middle {
      get { return hasPressure3Middle; }
    }
    public float Pressure3Middle {
      get { return pressure3Middle_; }
    }

    public const int Pressure4MiddleFieldNumber = 30;
    private bool hasPressure4Middle;
    private float pressure4Middle_;
    public bool HasPressure4Middle {
      get { return hasPressure4Middle; }
    }
    public float Pressure4Middle {
      get { return pressure4Middle_; }
    }

    public const int Pressure1LowerFieldNumber = 31;
    private bool hasPressure1Lower;
    private float pressure1Lower_;
    public bool HasPressure1Lower {
      get { return hasPressure1Lower; }
    }
    public float Pressure1Lower {
      get { return pressure1Lower_; }
    }

    public const int Pressure2LowerFieldNumber = 32;
    private bool hasPressure2Lower;
    private float pressure2Lower_;
    public bool HasPressure2Lower {
      get { return hasPressure2Lower; }
    }
    public float Pressure2Lower {
      get { return pressure2Lower_; }
    }

    public const int Pressure3LowerFieldNumber = 33;
    private bool hasPressure3Lower;
    private float pressure3Lower_;
    public bool HasPressure3Lower {
      get { return hasPressure3Lower; }
    }
    public float Pressure3Lower {
      get { return pressure3Lower_; }
    }

    public const int Pressure4LowerFieldNumber = 34;
    private bool hasPressure4Lower;
    private float pressure4Lower_;
    public bool HasPressure4Lower {
      get { return hasPressure4Lower; }
    }
    public float Pressure4Lower {
      get { return pressure4Lower_; }
    }

    /// <summary>
    /// TempAlarm is an int field placed between the float groups. Its tag is 35 * 8 + 0 = 280,
    /// which is why case 280 in the parser reads an Int32 while its neighbours read floats.
    /// </summary>
    public const int TempAlarmFieldNumber = 35;
    private bool hasTempAlarm;
    private int tempAlarm_;
    public bool HasTempAlarm {
      get { return hasTempAlarm; }
    }
    public int TempAlarm {
      get { return tempAlarm_; }
    }

    /// <summary>
    /// The high-vacuum floats use fields 36 to 38 (tags 293, 301, 309) in the order Upper, Middle,
    /// Lower. Their indexes in the sorted name array run the other way, as 5, 4, 3.
    /// </summary>
    public const int HighVaccummUpperFieldNumber = 36;
    private bool hasHighVaccummUpper;
    private float highVaccummUpper_;
    public bool HasHighVaccummUpper {
      get { return hasHighVaccummUpper; }
    }
    public float HighVaccummUpper {
      get { return highVaccummUpper_; }
    }

    public const int HighVaccummMiddleFieldNumber = 37;
    private bool hasHighVaccummMiddle;
    private float highVaccummMiddle_;
    public bool HasHighVaccummMiddle {
      get { return hasHighVaccummMiddle; }
    }
    public float HighVaccummMiddle {
      get { return highVaccummMiddle_; }
    }

    public const int HighVaccummLowerFieldNumber = 38;
    private bool hasHighVaccummLower;
    private float highVaccummLower_;
    public bool HasHighVaccummLower {
      get { return hasHighVaccummLower; }
    }
    public float HighVaccummLower {
      get { return highVaccummLower_; }
    }

    /// <summary>
    /// The low-vacuum floats use fields 39 to 41 (tags 317, 325, 333). These are the highest field
    /// numbers in the message.
    /// </summary>
    public const int LowVacuumUpperFieldNumber = 39;
    private bool hasLowVacuumUpper;
    private float lowVacuumUpper_;
    public bool HasLowVacuumUpper {
      get { return hasLowVacuumUpper; }
    }
    public float LowVacuumUpper {
      get { return lowVacuumUpper_; }
    }

    public const int LowVacuumMiddleFieldNumber = 40;
    private bool hasLowVacuumMiddle;
    private float lowVacuumMiddle_;
    public bool HasLowVacuumMiddle {
      get { return hasLowVacuumMiddle; }
    }
    public float LowVacuumMiddle {
      get { return lowVacuumMiddle_; }
    }

    public const int LowVacuumLowerFieldNumber = 41;
    private bool hasLowVacuumLower;
    private float lowVacuumLower_;
    public bool HasLowVacuumLower {
      get { return hasLowVacuumLower; }
    }
    public float LowVacuumLower {
      get { return lowVacuumLower_; }
    }

    /// <summary>
    /// With no required fields, every instance counts as initialized, so BuildParsed and build-time
    /// checks never reject a message for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are emitted in ascending field-number order, each only when its has-flag is set. The
    /// second argument is the field's name, taken from the sorted name array by index rather than
    /// by field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills memoizedSerializedSize before anything is written, so the stream has the cached
      // size available. The return value itself is not needed here.
      CalcSerializedSize();
      // A local copy of the static name array is taken so that each write below can pass the name
      // matching its field.
      string[] field_names = _pLCStatusTFEInfoFieldNames;
      if (hasConnectStatus) {
        // Field 1, "ConnectStatus", sits at index 1 of the sorted names. Because the indexes
        // follow alphabetical order and not field order, each index must be kept in step with the
        // name array if a name is added.
        output.WriteInt32(1, field_names[1], ConnectStatus);
      }
      if (hasStatusUpper) {
        // StatusUpper is field 2, but "StatusUpper" is at sorted index 27, after StatusLower (25)
        // and StatusMiddle (26).
        output.WriteInt32(2, field_names[27], StatusUpper);
      }
      if (hasStatusMiddle) {
        output.WriteInt32(3, field_names[26], StatusMiddle);
      }
      if (hasStatusLower) {
        output.WriteInt32(4, field_names[25], StatusLower);
      }
      if (hasAuto) {
        output.WriteInt32(5, field_names[0], Auto);
      }
      if (hasDoor) {
        output.WriteInt32(6, field_names[2], Door);
      }
      if (hasSmoke) {
        output.WriteInt32(7, field_names[21], Smoke);
      }
      if (hasSmokeUpper) {
        output.WriteInt32(8, field_names[24], SmokeUpper);
      }
      if (hasSmokeMiddle) {
        output.WriteInt32(9, field_names[23], SmokeMiddle);
      }
      if (hasSmokeLower) {
        output.WriteInt32(10, field_names[22], SmokeLower);
      }
      if (hasTray1Upper) {
        output.WriteInt32(11, field_names[31], Tray1Upper);
      }
      if (hasTray2Upper) {
        output.WriteInt32(12, field_names[34], Tray2Upper);
      }
      if (hasTray3Upper) {
        output.WriteInt32(13, field_names[37], Tray3Upper);
      }
      if (hasTray4Upper) {
        output.WriteInt32(14, field_names[40], Tray4Upper);
      }
      if (hasTray1Middle) {
        output.WriteInt32(15, field_names[30], Tray1Middle);
      }
      if (hasTray2Middle) {
        output.WriteInt32(16, field_names[33], Tray2Middle);
      }
      if (hasTray3Middle) {
        output.WriteInt32(17, field_names[36], Tray3Middle);
      }
      if (hasTray4Middle) {
        output.WriteInt32(18, field_names[39], Tray4Middle);
      }
      if (hasTray1Lower) {
        output.WriteInt32(19, field_names[29], Tray1Lower);
      }
      if (hasTray2Lower) {
        output.WriteInt32(20, field_names[32], Tray2Lower);
      }
      if (hasTray3Lower) {
        output.WriteInt32(21, field_names[35], Tray3Lower);
      }
      if (hasTray4Lower) {
        output.WriteInt32(22, field_names[38], Tray4Lower);
      }
      if (hasPressure1Upper) {
        // Floats are written as 4 raw bytes after their tag. Unlike an int, the value's magnitude
        // never changes the size.
        output.WriteFloat(23, field_names[11], Pressure1Upper);
      }
      if (hasPressure2Upper) {
        output.WriteFloat(24, field_names[14], Pressure2Upper);
      }
      if (hasPressure3Upper) {
        output.WriteFloat(25, field_names[17], Pressure3Upper);
      }
      if (hasPressure4Upper) {
        output.WriteFloat(26, field_names[20], Pressure4Upper);
      }
      if (hasPressure1Middle) {
        output.WriteFloat(27, field_names[10], Pressure1Middle);
      }
      if (hasPressure2Middle) {
        output.WriteFloat(28, field_names[13], Pressure2Middle);
      }
      if (hasPressure3Middle) {
        output.WriteFloat(29, field_names[16], Pressure3Middle);
      }
      if (hasPressure4Middle) {
        output.WriteFloat(30, field_names[19], Pressure4Middle);
      }
      if (hasPressure1Lower) {
        output.WriteFloat(31, field_names[9], Pressure1Lower);
      }
      if (hasPressure2Lower) {
        output.WriteFloat(32, field_names[12], Pressure2Lower);
      }
      if (hasPressure3Lower) {
        output.WriteFloat(33, field_names[15], Pressure3Lower);
      }
      if (hasPressure4Lower) {
        output.WriteFloat(34, field_names[18], Pressure4Lower);
      }
      if (hasTempAlarm) {
        // TempAlarm is written with WriteInt32 even though it lies among float fields, matching
        // its varint tag 280.
        output.WriteInt32(35, field_names[28], TempAlarm);
      }
      if (hasHighVaccummUpper) {
        output.WriteFloat(36, field_names[5], HighVaccummUpper);
      }
      if (hasHighVaccummMiddle) {
        output.WriteFloat(37, field_names[4], HighVaccummMiddle);
      }
      if (hasHighVaccummLower) {
        output.WriteFloat(38, field_names[3], HighVaccummLower);
      }
      if (hasLowVacuumUpper) {
        output.WriteFloat(39, field_names[8], LowVacuumUpper);
      }
      if (hasLowVacuumMiddle) {
        output.WriteFloat(40, field_names[7], LowVacuumMiddle);
      }
      if (hasLowVacuumLower) {
        output.WriteFloat(41, field_names[6], LowVacuumLower);
      }
      // Unknown fields kept during parsing are appended after every known field, so data from
      // fields this class does not define survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not yet computed. The first call to CalcSerializedSize
    /// replaces it with the real byte count, and later calls return the cached value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// This returns the cached size when there is one. Otherwise it computes the size through
    /// CalcSerializedSize, which also stores it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// The total is the sum of tag-plus-value sizes for set fields, plus the unknown fields. For
    /// example, with only ConnectStatus = 1 set, field 1's tag 8 takes one byte and the value takes
    /// one byte, so the total is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        // An int32 is sized as a varint, so a negative value is sign-extended and takes ten bytes.
        // For example, ConnectStatus = -1 costs 1 + 10 = 11 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      if (hasStatusUpper) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, StatusUpper);
      }
      if (hasStatusMiddle) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, StatusMiddle);
      }
      if (hasStatusLower) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, StatusLower);
      }
      if (hasAuto) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, Auto);
      }
      if (hasDoor) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Door);
      }
      if (hasSmoke) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Smoke);
      }
      if (hasSmokeUpper) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, SmokeUpper);
      }
      if (hasSmokeMiddle) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, SmokeMiddle);
      }
      if (hasSmokeLower) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, SmokeLower);
      }
      if (hasTray1Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, Tray1Upper);
      }
      if (hasTray2Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, Tray2Upper);
      }
      if (hasTray3Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, Tray3Upper);
      }
      if (hasTray4Upper) {
        size += pb::CodedOutputStream.ComputeInt32Size(14, Tray4Upper);
      }
      if (hasTray1Middle) {
        // Field 15's tag, 120, fits in one varint byte, but field 16's tag, 128, needs two. From
        // Tray2Middle onward each int field costs at least three bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(15, Tray1Middle);
      }
      if (hasTray2Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, Tray2Middle);
      }
      if (hasTray3Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(17, Tray3Middle);
      }
      if (hasTray4Middle) {
        size += pb::CodedOutputStream.ComputeInt32Size(18, Tray4Middle);
      }
      if (hasTray1Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(19, Tray1Lower);
      }
      if (hasTray2Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, Tray2Lower);
      }
      if (hasTray3Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, Tray3Lower);
      }
      if (hasTray4Lower) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, Tray4Lower);
      }
      if (hasPressure1Upper) {
        // A float field costs its tag's varint size plus 4. Tag 189 is above 127 and so takes two
        // bytes, which makes every pressure, high-vacuum and low-vacuum entry 6 bytes.
        size += pb::CodedOutputStream.ComputeFloatSize(23, Pressure1Upper);
      }
      if (hasPressure2Upper) {
        size += pb::CodedOutputStream.ComputeFloatSize(24, Pressure2Upper);
      }
      if (hasPressure3Upper) {
        size += pb::CodedOutputStream.ComputeFloatSize(25, Pressure3Upper);
      }
      if (hasPressure4Upper) {
        size += pb::CodedOutputStream.ComputeFloatSize(26, Pressure4Upper);
      }
      if (hasPressure1Middle) {
        size += pb::CodedOutputStream.ComputeFloatSize(27, Pressure1Middle);
      }
      if (hasPressure2Middle) {
        size += pb::CodedOutputStream.ComputeFloatSize(28, Pressure2Middle);
      }
      if (hasPressure3Middle) {
        size += pb::CodedOutputStream.ComputeFloatSize(29, Pressure3Middle);
      }
      if (hasPressure4Middle) {
        size += pb::CodedOutputStream.ComputeFloatSize(30, Pressure4Middle);
      }
      if (hasPressure1Lower) {
        size += pb::CodedOutputStream.ComputeFloatSize(31, Pressure1Lower);
      }
      if (hasPressure2Lower) {
        size += pb::CodedOutputStream.ComputeFloatSize(32, Pressure2Lower);
      }
      if (hasPressure3Lower) {
        size += pb::CodedOutputStream.ComputeFloatSize(33, Pressure3Lower);
      }
      if (hasPressure4Lower) {
        size += pb::CodedOutputStream.ComputeFloatSize(34, Pressure4Lower);
      }
      if (hasTempAlarm) {
        size += pb::CodedOutputStream.ComputeInt32Size(35, TempAlarm);
      }
      if (hasHighVaccummUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(36, HighVaccummUpper);
      }
      if (hasHighVaccummMiddle) {
        size += pb::CodedOutputStream.ComputeFloatSize(37, HighVaccummMiddle);
      }
      if (hasHighVaccummLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(38, HighVaccummLower);
      }
      if (hasLowVacuumUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(39, LowVacuumUpper);
      }
      if (hasLowVacuumMiddle) {
        size += pb::CodedOutputStream.ComputeFloatSize(40, LowVacuumMiddle);
      }
      if (hasLowVacuumLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(41, LowVacuumLower);
      }
      // Unknown fields add their own serialized size, matching the UnknownFields.WriteTo call at
      // the end of WriteTo.
      size += UnknownFields.SerializedSize;
      // The cache is stored only here, after the full sum, so a later SerializedSize or WriteTo
      // skips the whole computation.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: it creates an empty Builder, merges the
    /// input into it, and returns BuildParsed's result. The cast picks the Builder's own MergeFrom
    /// overloads.
    /// </summary>
    public static PLCStatusTFEInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix and then that many bytes of message, so several
    /// messages can be read one after another from one stream.
    /// </summary>
    public static PLCStatusTFEInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PLCStatusTFEInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The message holds only value-type fields and flags, so nothing further needs freezing. The
    /// Builder's resultIsReadOnly flag is what keeps built instances unchanged.
    /// </summary>
    private PLCStatusTFEInfo MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A new Builder starts from the shared default instance and allocates a copy only when its
    /// first setter or merge runs.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this message as the Builder's read-only starting point, so the message is
    /// copied only if the Builder is then changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PLCStatusTFEInfo prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// The constructor is private, so instances come only from the default instance and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private PLCStatusTFEInfo() { }
    /// <summary>
    /// Reading BTSCS.Protoc.Descriptor forces that holder's static initialization, which sets up
    /// the descriptor and accessor table this class returns. The comparison result is discarded.
    /// </summary>
    static PLCStatusTFEInfo() {
      object.ReferenceEquals(global::BTSCS.Protoc.Descriptor, null);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusTFEInfo, Builder> {
      /// <summary>
      /// The Builder is returned from every chained call so that calls can be strung together, as
      /// in CreateBuilder().SetDoor(1).SetAuto(0).Build().
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starting from DefaultInstance with resultIsReadOnly set means the shared default is never
      /// written to. PrepareBuilder replaces it with a private copy before any change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The Builder refers to cloneFrom without copying it. Marking it read-only guarantees that
      /// the first change copies it, so the source message stays unchanged.
      /// </summary>
      internal Builder(PLCStatusTFEInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with the default instance, a built message or another
      /// Builder, and must not be written to. When false, result belongs to this Builder alone.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// This is the message being assembled. The parse loop and the setters write its private
      /// fields directly, which is possible because Builder is nested inside the message class.
      /// </summary>
      private PLCStatusTFEInfo result;

      /// <summary>
      /// This implements copy-on-write. If result is shared, it is replaced by a new instance
      /// holding the same set fields and unknown fields, and then returned. Every mutating member
      /// calls it first, and when result is already private it does nothing.
      /// </summary>
      private PLCStatusTFEInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusTFEInfo original = result;
          result = new PLCStatusTFEInfo();
          resultIsReadOnly = false;
          // The flag is cleared before merging so that the setters MergeFrom calls, which call
          // PrepareBuilder again, see a writable result and do not recurse. When original is the
          // default instance the merge returns at once, which suits a fresh instance that is
          // already all-default.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// This delegates to the message, which is always true here, so the Builder never reports
      /// missing fields.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property, so any access from there first
      /// ensures result is a private, writable copy.
      /// </summary>
      protected override PLCStatusTFEInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// This resets the Builder by pointing it back at the shared default instance instead of
      /// clearing each field. The next change allocates a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone as well. A writable one is copied through
      /// MergeFrom, so the two Builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return PLCStatusTFEInfo.Descriptor; }
      }

      public override PLCStatusTFEInfo DefaultInstanceForType {
        get { return PLCStatusTFEInfo.DefaultInstance; }
      }

      /// <summary>
      /// This hands out result and marks it read-only, so the next setter on this Builder copies it
      /// first and the returned message never changes afterwards. Calling it twice without changes
      /// returns the same instance.
      /// </summary>
      public override PLCStatusTFEInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // The flag is set before the message is returned, so changes to this Builder made after
        // this point do not affect the returned message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A PLCStatusTFEInfo goes to the typed merge below. Any other message type is left to the
      /// base class's generic merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusTFEInfo) {
          return MergeFrom((PLCStatusTFEInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite the same fields here, fields not set in other leave this
      /// Builder's values unchanged, and other's unknown fields are added. For example, merging a
      /// message with only Door = 2 into a Builder holding Door = 1 and Auto = 3 gives Door = 2 and
      /// Auto = 3.
      /// </summary>
      public override Builder MergeFrom(PLCStatusTFEInfo other) {
        // The default instance has no set fields and no unknown fields, so merging it would change
        // nothing. Returning early also avoids a copy.
        if (other == PLCStatusTFEInfo.DefaultInstance) return this;
        // The copy is made once here. The property setters below call PrepareBuilder again, but it
        // then finds result already writable.
        PrepareBuilder();
        if (other.HasConnectStatus) {
          // Assigning through the Builder property goes to SetConnectStatus, which sets the
          // has-flag as well as the value.
          ConnectStatus = other.ConnectStatus;
        }
        if (other.HasStatusUpper) {
          StatusUpper = other.StatusUpper;
        }
        if (other.HasStatusMiddle) {
          StatusMiddle = other.StatusMiddle;
        }
        if (other.HasStatusLower) {
          StatusLower = other.StatusLower;
        }
        if (other.HasAuto) {
          Auto = other.Auto;
        }
        if (other.HasDoor) {
          Door = other.Door;
        }
        if (other.HasSmoke) {
          Smoke = other.Smoke;
        }
        if (other.HasSmokeUpper) {
          SmokeUpper = other.SmokeUpper;
        }
        if (other.HasSmokeMiddle) {
          SmokeMiddle = other.SmokeMiddle;
        }
        if (other.HasSmokeLower) {
          SmokeLower = other.SmokeLower;
        }
        if (other.HasTray1Upper) {
          Tray1Upper = other.Tray1Upper;
        }
        if (other.HasTray2Upper) {
          Tray2Upper = other.Tray2Upper;
        }
        if (other.HasTray3Upper) {
          Tray3Upper = other.Tray3Upper;
        }
        if (other.HasTray4Upper) {
          Tray4Upper = other.Tray4Upper;
        }
        if (other.HasTray1Middle) {
          Tray1Middle = other.Tray1Middle;
        }
        if (other.HasTray2Middle) {
          Tray2Middle = other.Tray2Middle;
        }
        if (other.HasTray3Middle) {
          Tray3Middle = other.Tray3Middle;
        }
        if (other.HasTray4Middle) {
          Tray4Middle = other.Tray4Middle;
        }
        if (other.HasTray1Lower) {
          Tray1Lower = other.Tray1Lower;
        }
        if (other.HasTray2Lower) {
          Tray2Lower = other.Tray2Lower;
        }
        if (other.HasTray3Lower) {
          Tray3Lower = other.Tray3Lower;
        }
        if (other.HasTray4Lower) {
          Tray4Lower = other.Tray4Lower;
        }
        if (other.HasPressure1Upper) {
          Pressure1Upper = other.Pressure1Upper;
        }
        if (other.HasPressure2Upper) {
          Pressure2Upper = other.Pressure2Upper;
        }
        if (other.HasPressure3Upper) {
          Pressure3Upper = other.Pressure3Upper;
        }
        if (other.HasPressure4Upper) {
          Pressure4Upper = other.Pressure4Upper;
        }
        if (other.HasPressure1Middle) {
          Pressure1Middle = other.Pressure1Middle;
        }
        if (other.HasPressure2Middle) {
          Pressure2Middle = other.Pressure2Middle;
        }
        if (other.HasPressure3Middle) {
          Pressure3Middle = other.Pressure3Middle;
        }
        if (other.HasPressure4Middle) {
          Pressure4Middle = other.Pressure4Middle;
        }
        if (other.HasPressure1Lower) {
          Pressure1Lower = other.Pressure1Lower;
        }
        if (other.HasPressure2Lower) {
          Pressure2Lower = other.Pressure2Lower;
        }
        if (other.HasPressure3Lower) {
          Pressure3Lower = other.Pressure3Lower;
        }
        if (other.HasPressure4Lower) {
          Pressure4Lower = other.Pressure4Lower;
        }
        if (other.HasTempAlarm) {
          TempAlarm = other.TempAlarm;
        }
        if (other.HasHighVaccummUpper) {
          HighVaccummUpper = other.HighVaccummUpper;
        }
        if (other.HasHighVaccummMiddle) {
          HighVaccummMiddle = other.HighVaccummMiddle;
        }
        if (other.HasHighVaccummLower) {
          HighVaccummLower = other.HighVaccummLower;
        }
        if (other.HasLowVacuumUpper) {
          LowVacuumUpper = other.LowVacuumUpper;
        }
        if (other.HasLowVacuumMiddle) {
          LowVacuumMiddle = other.LowVacuumMiddle;
        }
        if (other.HasLowVacuumLower) {
          LowVacuumLower = other.LowVacuumLower;
        }
        // Unknown fields from other are combined with those already held, not substituted for
        // them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parsing without extensions uses the empty registry. This message declares no extension
      /// ranges of its own.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// This reads tags until the input ends or an end-group tag appears, storing each known field
      /// straight into result. Anything unrecognized is collected into an unknown-field set. A
      /// field that occurs more than once keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is created only when the first unknown field appears. It is
        // seeded from the existing UnknownFields, so earlier unknowns are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag reports either a numeric tag or, for inputs that identify fields by name, a tag
        // of 0 together with the field's name.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field was identified by name. The name is turned into
          // its wire tag so that the same switch handles both kinds of input.
          if(tag == 0 && field_name != null) {
            // This is an exact, case-sensitive search of the sorted name array. A miss returns a
            // negative number, so for example "door" is not matched to "Door".
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusTFEInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            // The matching tag comes from the parallel array. For example "Pressure1Upper" is
            // found at index 11 and becomes tag 189, which the switch reads as a float.
            if(field_ordinal >= 0)
              tag = _pLCStatusTFEInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is passed on with tag 0 to be recorded as an unknown field,
              // and the switch is skipped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The cases are the wire tags listed in the tag array. A field sent with a different
          // wire type has a different tag and so falls to the default case as unknown.
          switch (tag) {
            case 0: {
              // A tag of 0 that reaches here is not a valid field tag. It ends the parse with an
              // InvalidProtocolBufferException.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message. Unknown fields gathered so far are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, so data this class does not define is
              // not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 fills the value by reference and returns whether it succeeded, and that
              // result becomes the has-flag. The setters are bypassed because PrepareBuilder
              // already ran at the start of this method.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 16: {
              result.hasStatusUpper = input.ReadInt32(ref result.statusUpper_);
              break;
            }
            case 24: {
              result.hasStatusMiddle = input.ReadInt32(ref result.statusMiddle_);
              break;
            }
            case 32: {
              result.hasStatusLower = input.ReadInt32(ref result.statusLower_);
              break;
            }
            case 40: {
              result.hasAuto = input.ReadInt32(ref result.auto_);
              break;
            }
            case 48: {
              result.hasDoor = input.ReadInt32(ref result.door_);
              break;
            }
            case 56: {
              result.hasSmoke = input.ReadInt32(ref result.smoke_);
              break;
            }
            case 64: {
              result.hasSmokeUpper = input.ReadInt32(ref result.smokeUpper_);
              break;
            }
            case 72: {
              result.hasSmokeMiddle = input.ReadInt32(ref result.smokeMiddle_);
              break;
            }
            case 80: {
              result.hasSmokeLower = input.ReadInt32(ref result.smokeLower_);
              break;
            }
            case 88: {
              result.hasTray1Upper = input.ReadInt32(ref result.tray1Upper_);
              break;
            }
            case 96: {
              result.hasTray2Upper = input.ReadInt32(ref result.tray2Upper_);
              break;
            }
            case 104: {
              result.hasTray3Upper = input.ReadInt32(ref result.tray3Upper_);
              break;
            }
            case 112: {
              result.hasTray4Upper = input.ReadInt32(ref result.tray4Upper_);
              break;
            }
            case 120: {
              result.hasTray1Middle = input.ReadInt32(ref result.tray1Middle_);
              break;
            }
            case 128: {
              result.hasTray2Middle = input.ReadInt32(ref result.tray2Middle_);
              break;
            }
            case 136: {
              result.hasTray3Middle = input.ReadInt32(ref result.tray3Middle_);
              break;
            }
            case 144: {
              result.hasTray4Middle = input.ReadInt32(ref result.tray4Middle_);
              break;
            }
            case 152: {
              result.hasTray1Lower = input.ReadInt32(ref result.tray1Lower_);
              break;
            }
            case 160: {
              result.hasTray2Lower = input.ReadInt32(ref result.tray2Lower_);
              break;
            }
            case 168: {
              result.hasTray3Lower = input.ReadInt32(ref result.tray3Lower_);
              break;
            }
            case 176: {
              result.hasTray4Lower = input.ReadInt32(ref result.tray4Lower_);
              break;
            }
            case 189: {
              // Tag 189 is field 23 with wire type 5, so the value is read as a 4-byte float.
              result.hasPressure1Upper = input.ReadFloat(ref result.pressure1Upper_);
              break;
            }
            case 197: {
              result.hasPressure2Upper = input.ReadFloat(ref result.pressure2Upper_);
              break;
            }
            case 205: {
              result.hasPressure3Upper = input.ReadFloat(ref result.pressure3Upper_);
              break;
            }
            case 213: {
              result.hasPressure4Upper = input.ReadFloat(ref result.pressure4Upper_);
              break;
            }
            case 221: {
              result.hasPressure1Middle = input.ReadFloat(ref result.pressure1Middle_);
              break;
            }
            case 229: {
              result.hasPressure2Middle = input.ReadFloat(ref result.pressure2Middle_);
              break;
            }
            case 237: {
              result.hasPressure3Middle = input.ReadFloat(ref result.pressure3Middle_);
              break;
            }
            case 245: {
              result.hasPressure4Middle = input.ReadFloat(ref result.pressure4Middle_);
              break;
            }
            case 253: {
              result.hasPressure1Lower = input.ReadFloat(ref result.pressure1Lower_);
              break;
            }
            case 261: {
              result.hasPressure2Lower = input.ReadFloat(ref result.pressure2Lower_);
              break;
            }
            case 269: {
              result.hasPressure3Lower = input.ReadFloat(ref result.pressure3Lower_);
              break;
            }
            case 277: {
              result.hasPressure4Lower = input.ReadFloat(ref result.pressure4Lower_);
              break;
            }
            case 280: {
              // Tag 280 is field 35 with wire type 0, so TempAlarm is read as a varint int even
              // though the floats sit on either side of it.
              result.hasTempAlarm = input.ReadInt32(ref result.tempAlarm_);
              break;
            }
            case 293: {
              result.hasHighVaccummUpper = input.ReadFloat(ref result.highVaccummUpper_);
              break;
            }
            case 301: {
              result.hasHighVaccummMiddle = input.ReadFloat(ref result.highVaccummMiddle_);
              break;
            }
            case 309: {
              result.hasHighVaccummLower = input.ReadFloat(ref result.highVaccummLower_);
              break;
            }
            case 317: {
              result.hasLowVacuumUpper = input.ReadFloat(ref result.lowVacuumUpper_);
              break;
            }
            case 325: {
              result.hasLowVacuumMiddle = input.ReadFloat(ref result.lowVacuumMiddle_);
              break;
            }
            case 333: {
              // Tag 333 is field 41, the last field known to this message. Higher tags go to the
              // default case.
              result.hasLowVacuumLower = input.ReadFloat(ref result.lowVacuumLower_);
              break;
            }
          }
        }

        // This is reached when the input ends without an end-group tag. It is the normal end of a
        // top-level parse, and the collected unknown fields are stored on result.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without calling PrepareBuilder, so reading a field
      /// never causes a copy.
      /// </summary>
      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }
      /// <summary>
      /// The setter forwards to SetConnectStatus, so assigning through the property also marks the
      /// field as present.
      /// </summary>
      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }
      /// <summary>
      /// The field is marked present and given its value after a private copy is ensured. Setting 0
      /// still marks it present, so 0 is written out.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value to 0. The field is then left out of WriteTo
      /// and CalcSerializedSize, and the getter returns 0.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      public bool HasStatusUpper {
        get { return result.hasStatusUpper; }
      }
      public int StatusUpper {
        get { return result.StatusUpper; }
        set { SetStatusUpper(value); }
      }
      public Builder SetStatusUpper(int value) {
        PrepareBuilder();
        result.hasStatusUpper = true;
        result.statusUpper_ = value;
        return this;
      }
      public Builder ClearStatusUpper() {
        PrepareBuilder();
        result.hasStatusUpper = false;
        result.statusUpper_ = 0;
        return this;
      }

      public bool HasStatusMiddle {
        get { return result.hasStatusMiddle; }
      }
      public int StatusMiddle {
        get { return result.StatusMiddle; }
        set { SetStatusMiddle(value); }
      }
      public Builder SetStatusMiddle(int value) {
        PrepareBuilder();
        result.hasStatusMiddle = true;
        result.statusMiddle_ = value;
        return this;
      }
      public Builder ClearStatusMiddle() {
        PrepareBuilder();
        result.hasStatusMiddle = false;
        result.statusMiddle_ = 0;
        return this;
      }

      public bool HasStatusLower {
        get { return result.hasStatusLower; }
      }
      public int StatusLower {
        get { return result.StatusLower; }
        set { SetStatusLower(value); }
      }
      public Builder SetStatusLower(int value) {
        PrepareBuilder();
        result.hasStatusLower = true;
        result.statusLower_ = value;
        return this;
      }
      public Builder ClearStatusLower() {
        PrepareBuilder();
        result.hasStatusLower = false;
        result.statusLower_ = 0;
        return this;
      }

      public bool HasAuto {
        get { return result.hasAuto; }
      }
      public int Auto {
        get { return result.Auto; }
        set { SetAuto(value); }
      }
      /// <summary>
      /// Auto is field 5, so setting it makes WriteTo emit tag 40 followed by the value's varint.
      /// </summary>
      public Builder SetAuto(int value) {
        PrepareBuilder();
        result.hasAuto = true;
        result.auto_ = value;
        return this;
      }
      public Builder ClearAuto() {
        PrepareBuilder();
        result.hasAuto = false;
        result.auto_ = 0;
        return this;
      }

      public bool HasDoor {
        get { return result.hasDoor; }
      }
      public int Door {
        get { return result.Door; }
        set { SetDoor(value); }
      }
      public Builder SetDoor(int value) {
        PrepareBuilder();
        result.hasDoor = true;
        result.door_ = value;
        return this;
      }
      public Builder ClearDoor() {
        PrepareBuilder();
        result.hasDoor = false;
        result.door_ = 0;
        return this;
      }

      public bool HasSmoke {
        get { return result.hasSmoke; }
      }
      public int Smoke {
        get { return result.Smoke; }
        set { SetSmoke(value); }
      }
      public Builder SetSmoke(int value) {
        PrepareBuilder();
        result.hasSmoke = true;
        result.smoke_ = value;
        return this;
      }
      public Builder ClearSmoke() {
        PrepareBuilder();
        result.hasSmoke = false;
        result.smoke_ = 0;
        return this;
      }

      public bool HasSmokeUpper {
        get { return result.hasSmokeUpper; }
      }
      public int SmokeUpper {
        get { return result.SmokeUpper; }
        set { SetSmokeUpper(value); }
      }
      public Builder SetSmokeUpper(int value) {
        PrepareBuilder();
        result.hasSmokeUpper = true;
        result.smokeUpper_ = value;
        return this;
      }
      public Builder ClearSmokeUpper() {
        PrepareBuilder();
        result.hasSmokeUpper = false;
        result.smokeUpper_ = 0;
        return this;
      }

      public bool HasSmokeMiddle {
        get { return result.hasSmokeMiddle; }
      }
      public int SmokeMiddle {
        get { return result.SmokeMiddle; }
        set { SetSmokeMiddle(value); }
      }
      public Builder SetSmokeMiddle(int value) {
        PrepareBuilder();
        result.hasSmokeMiddle = true;
        result.smokeMiddle_ = value;
        return this;
      }
      public Builder ClearSmokeMiddle() {
        PrepareBuilder();
        result.hasSmokeMiddle = false;
        result.smokeMiddle_ = 0;
        return this;
      }

      public bool HasSmokeLower {
        get { return result.hasSmokeLower; }
      }
      public int SmokeLower {
        get { return result.SmokeLower; }
        set { SetSmokeLower(value); }
      }
      public Builder SetSmokeLower(int value) {
        PrepareBuilder();
        result.hasSmokeLower = true;
        result.smokeLower_ = value;
        return this;
      }
      public Builder ClearSmokeLower() {
        PrepareBuilder();
        result.hasSmokeLower = false;
        result.smokeLower_ = 0;
        return this;
      }

      public bool HasTray1Upper {
        get { return result.hasTray1Upper; }
      }
      /// <summary>
      /// Like every other Builder property, this reads the value from the current result, which may
      /// still be a shared read-only instance.
      /// </summary>
      public int Tray1Upper {
        get { return result.Tray1Upper; }
        set { SetTray1Upper(value); }
      }
      public Builder SetTray1Upper(int value) {
        PrepareBuilder();
        result.hasTray1Upper = true;
        result.tray1Upper_ = value;
        return this;
      }
      public Builder ClearTray1Upper() {
        PrepareBuilder();
        result.hasTray1Upper = false;
        result.tray1Upper_ = 0;
        return this;
      }

      public bool HasTray2Upper {
        get { return result.hasTray2Upper; }
      }
      public int Tray2Upper {
        get { return result.Tray2Upper; }
        set { SetTray2Upper(value); }
      }
      public Builder SetTray2Upper(int value) {
        PrepareBuilder();
        result.hasTray2Upper = true;
        result.tray2Upper_ = value;
        return this;
      }
      public Builder ClearTray2Upper() {
        PrepareBuilder();
        result.hasTray2Upper = false;
        result.tray2Upper_ = 0;
        return this;
      }

      public bool HasTray3Upper {
        get { return result.hasTray3Upper; }
      }
      public int Tray3Upper {
        get { return result.Tray3Upper; }
        set { SetTray3Upper(value); }
      }
      public Builder SetTray3Upper(int value) {
        PrepareBuilder();
        result.hasTray3Upper = true;
        result.tray3Upper_ = value;
        return this;
      }
      public Builder ClearTray3Upper() {
        PrepareBuilder();
        result.hasTray3Upper = false;
        result.tray3Upper_ = 0;
        return this;
      }

      public bool HasTray4Upper {
        get { return result.hasTray4Upper; }
      }
      public int Tray4Upper {
        get { return result.Tray4Upper; }
        set { SetTray4Upper(value); }
      }
      public Builder SetTray4Upper(int value) {
        PrepareBuilder();
        result.hasTray4Upper = true;
        result.tray4Upper_ = value;
        return this;
      }
      public Builder ClearTray4Upper() {
        PrepareBuilder();
        result.hasTray4Upper = false;
        result.tray4Upper_ = 0;
        return this;
      }

      public bool HasTray1Middle {
        get { return result.hasTray1Middle; }
      }
      public int Tray1Middle {
        get { return result.Tray1Middle; }
        set { SetTray1Middle(value); }
      }
      public Builder SetTray1Middle(int value) {
        PrepareBuilder();
        result.hasTray1Middle = true;
        result.tray1Middle_ = value;
        return this;
      }
      public Builder ClearTray1Middle() {
        PrepareBuilder();
        result.hasTray1Middle = false;
        result.tray1Middle_ = 0;
        return this;
      }

      public bool HasTray2Middle {
        get { return result.hasTray2Middle; }
      }
      public int Tray2Middle {
        get { return result.Tray2Middle; }
        set { SetTray2Middle(value); }
      }
      public Builder SetTray2Middle(int value) {
        PrepareBuilder();
        result.hasTray2Middle = true;
        result.tray2Middle_ = value;
        return this;
      }
      public Builder ClearTray2Middle() {
        PrepareBuilder();
        result.hasTray2Middle = false;
        result.tray2Middle_ = 0;
        return this;
      }

      public bool HasTray3Middle {
        get { return result.hasTray3Middle; }
      }
      public int Tray3Middle {
        get { return result.Tray3Middle; }
        set { SetTray3Middle(value); }
      }
      public Builder SetTray3Middle(int value) {
        PrepareBuilder();
        result.hasTray3Middle = true;
        result.tray3Middle_ = value;
        return this;
      }
      public Builder ClearTray3Middle() {
        PrepareBuilder();
        result.hasTray3Middle = false;
        result.tray3Middle_ = 0;
        return this;
      }

      public bool HasTray4Middle {
        get { return result.hasTray4Middle; }
      }
      public int Tray4Middle {
        get { return result.Tray4Middle; }
        set { SetTray4Middle(value); }
      }
      public Builder SetTray4Middle(int value) {
        PrepareBuilder();
        result.hasTray4Middle = true;
        result.tray4Middle_ = value;
        return this;
      }
      public Builder ClearTray4Middle() {
        PrepareBuilder();
        result.hasTray4Middle = false;
        result.tray4Middle_ = 0;
        return this;
      }

      public bool HasTray1Lower {
        get { return result.hasTray1Lower; }
      }
      /// <summary>
      /// Tray1Lower is field 19, tag 152. Any value written for it costs at least three bytes,
      /// since the tag alone needs two.
      /// </summary>
      public int Tray1Lower {
        get { return result.Tray1Lower; }
        set { SetTray1Lower(value); }
      }
      public Builder SetTray1Lower(int value) {
        PrepareBuilder();
        result.hasTray1Lower = true;
        result.tray1Lower_ = value;
        return this;
      }
      public Builder ClearTray1Lower() {
        PrepareBuilder();
        result.hasTray1Lower = false;
        result.tray1Lower_ = 0;
        return this;
      }

      public bool HasTray2Lower {
        get { return result.hasTray2Lower; }
      }
      public int Tray2Lower {
        get { return result.Tray2Lower; }
        set { SetTray2Lower(value); }
      }
      public Builder SetTray2Lower(int value) {
        PrepareBuilder();
        result.hasTray2Lower = true;
        result.tray2Lower_ = value;
        return this;
      }
      public Builder ClearTray2Lower() {
        PrepareBuilder();
        result.hasTray2Lower = false;
        result.tray2Lower_ = 0;
        return this;
      }

      public bool HasTray3Lower {
        get { return result.hasTray3Lower; }
      }
      public int Tray3Lower {
        get { return result.Tray3Lower; }
        set { SetTray3Lower(value); }
      }
      public Builder SetTray3Lower(int value) {
        PrepareBuilder();
        result.hasTray3Lower = true;
        result.tray3Lower_ = value;
        return this;
      }
      public Builder ClearTray3Lower() {
        PrepareBuilder();
        result.hasTray3Lower = false;
        result.tray3Lower_ = 0;
        return this;
      }

      public bool HasTray4Lower {
        get { return result.hasTray4Lower; }
      }
      public int Tray4Lower {
        get { return result.Tray4Lower; }
        set { SetTray4Lower(value); }
      }
      public Builder SetTray4Lower(int value) {
        PrepareBuilder();
        result.hasTray4Lower = true;
        result.tray4Lower_ = value;
        return this;
      }
      public Builder ClearTray4Lower() {
        PrepareBuilder();
        result.hasTray4Lower = false;
        result.tray4Lower_ = 0;
        return this;
      }

      public bool HasPressure1Upper {
        get { return result.hasPressure1Upper; }
      }
      public float Pressure1Upper {
        get { return result.Pressure1Upper; }
        set { SetPressure1Upper(value); }
      }
      /// <summary>
      /// The float setters follow the int pattern. The value is stored as given, with no range
      /// check, and is always written as 4 bytes.
      /// </summary>
      public Builder SetPressure1Upper(float value) {
        PrepareBuilder();
        result.hasPressure1Upper = true;
        result.pressure1Upper_ = value;
        return this;
      }
      public Builder ClearPressure1Upper() {
        PrepareBuilder();
        result.hasPressure1Upper = false;
        // Clearing stores 0F, matching the value the getter reports for an unset float field.
        result.pressure1Upper_ = 0F;
        return this;
      }

      public bool HasPressure2Upper {
        get { return result.hasPressure2Upper; }
      }
      public float Pressure2Upper {
        get { return result.Pressure2Upper; }
        set { SetPressure2Upper(value); }
      }
      public Builder SetPressure2Upper(float value) {
        PrepareBuilder();
        result.hasPressure2Upper = true;
        result.pressure2Upper_ = value;
        return this;
      }
      public Builder ClearPressure2Upper() {
        PrepareBuilder();
        result.hasPressure2Upper = false;
        result.pressure2Upper_ = 0F;
        return this;
      }

      public bool HasPressure3Upper {
        get { return result.hasPressure3Upper; }
      }
      public float Pressure3Upper {
        get { return result.Pressure3Upper; }
        set { SetPressure3Upper(value); }
      }
      public Builder SetPressure3Upper(float value) {
        PrepareBuilder();
        result.hasPressure3Upper = true;
        result.pressure3Upper_ = value;
        return this;
      }
      public Builder ClearPressure3Upper() {
        PrepareBuilder();
        result.hasPressure3Upper = false;
        result.pressure3Upper_ = 0F;
        return this;
      }

      public bool HasPressure4Upper {
        get { return result.hasPressure4Upper; }
      }
      public float Pressure4Upper {
        get { return result.Pressure4Upper; }
        set { SetPressure4Upper(value); }
      }
      public Builder SetPressure4Upper(float value) {
        PrepareBuilder();
        result.hasPressure4Upper = true;
        result.pressure4Upper_ = value;
        return this;
      }
      public Builder ClearPressure4Upper() {
        PrepareBuilder();
        result.hasPressure4Upper = false;
        result.pressure4Upper_ = 0F;
        return this;
      }

      public bool HasPressure1Middle {
        get { return result.hasPressure1Middle; }
      }
      public float Pressure1Middle {
        get { return result.Pressure1Middle; }
        set { SetPressure1Middle(value); }
      }
      public Builder SetPressure1Middle(float value) {
        PrepareBuilder();
        result.hasPressure1Middle = true;
        result.pressure1Middle_ = value;
        return this;
      }
      public Builder ClearPressure1Middle() {
        PrepareBuilder();
        result.hasPressure1Middle = false;
        result.pressure1Middle_ = 0F;
        return this;
      }

      public bool HasPressure2Middle {
        get { return result.hasPressure2Middle; }
      }
      public float Pressure2Middle {
        get { return result.Pressure2Middle; }
        set { SetPressure2Middle(value); }
      }
      public Builder SetPressure2Middle(float value) {
        PrepareBuilder();
        result.hasPressure2Middle = true;
        result.pressure2Middle_ = value;
        return this;
      }
      public Builder ClearPressure2Middle() {
        PrepareBuilder();
        result.hasPressure2Middle = false;
        result.pressure2Middle_ = 0F;
        return this;
      }

      public bool HasPressure3Middle {
        get { return result.hasPressure3Middle; }
      }
      public float Pressure3Middle {
        get { return result.Pressure3Middle; }
        set { SetPressure3Middle(value); }
      }
      public Builder SetPressure3Middle(float value) {
        PrepareBuilder();
        result.hasPressure3Middle = true;
        result.pressure3Middle_ = value;
        return this;
      }
      public Builder ClearPressure3Middle() {
        PrepareBuilder();
        result.hasPressure3Middle = false;
        result.pressure3Middle_ = 0F;
        return this;
      }

      public bool HasPressure4Middle {
        get { return result.hasPressure4Middle; }
      }
      public float Pressure4Middle {
        get { return result.Pressure4Middle; }
        set { SetPressure4Middle(value); }
      }
      public Builder SetPressure4Middle(float value) {
        PrepareBuilder();
        result.hasPressure4Middle = true;
        result.pressure4Middle_ = value;
        return this;
      }
      public Builder ClearPressure4Middle() {
        PrepareBuilder();
        result.hasPressure4Middle = false;
        result.pressure4Middle_ = 0F;
        return this;
      }

      public bool HasPressure1Lower {
        get { return result.hasPressure1Lower; }
      }
      public float Pressure1Lower {
        get { return result.Pressure1Lower; }
        set { SetPressure1Lower(value); }
      }
      public Builder SetPressure1Lower(float value) {
        PrepareBuilder();
        result.hasPressure1Lower = true;
        result.pressure1Lower_ = value;
        return this;
      }
      public Builder ClearPressure1Lower() {
        PrepareBuilder();
        result.hasPressure1Lower = false;
        result.pressure1Lower_ = 0F;
        return this;
      }

      public bool HasPressure2Lower {
        get { return result.hasPressure2Lower; }
      }
      public float Pressure2Lower {
        get { return result.Pressure2Lower; }
        set { SetPressure2Lower(value); }
      }
      public Builder SetPressure2Lower(float value) {
        PrepareBuilder();
        result.hasPressure2Lower = true;
        result.pressure2Lower_ = value;
        return this;
      }
      public Builder ClearPressure2Lower() {
        PrepareBuilder();
        result.hasPressure2Lower = false;
        result.pressure2Lower_ = 0F;
        return this;
      }

      public bool HasPressure3Lower {
        get { return result.hasPressure3Lower; }
      }
      public float Pressure3Lower {
        get { return result.Pressure3Lower; }
        set { SetPressure3Lower(value); }
      }
      public Builder SetPressure3Lower(float value) {
        PrepareBuilder();
        result.hasPressure3Lower = true;
        result.pressure3Lower_ = value;
        return this;
      }
      public Builder ClearPressure3Lower() {
        PrepareBuilder();
        result.hasPressure3Lower = false;
        result.pressure3Lower_ = 0F;
        return this;
      }

      public bool HasPressure4Lower {
        get { return result.hasPressure4Lower; }
      }
      public float Pressure4Lower {
        get { return result.Pressure4Lower; }
        set { SetPressure4Lower(value); }
      }
      public Builder SetPressure4Lower(float value) {
        PrepareBuilder();
        result.hasPressure4Lower = true;
        result.pressure4Lower_ = value;
        return this;
      }
      public Builder ClearPressure4Lower() {
        PrepareBuilder();
        result.hasPressure4Lower = false;
        result.pressure4Lower_ = 0F;
        return this;
      }

      public bool HasTempAlarm {
        get { return result.hasTempAlarm; }
      }
      public int TempAlarm {
        get { return result.TempAlarm; }
        set { SetTempAlarm(value); }
      }
      /// <summary>
      /// TempAlarm takes an int and is written as a varint, so a negative value would take ten
      /// bytes on the wire.
      /// </summary>
      public Builder SetTempAlarm(int value) {
        PrepareBuilder();
        result.hasTempAlarm = true;
        result.tempAlarm_ = value;
        return this;
      }
      public Builder ClearTempAlarm() {
        PrepareBuilder();
        result.hasTempAlarm = false;
        result.tempAlarm_ = 0;
        return this;
      }

      public bool HasHighVaccummUpper {
        get { return result.hasHighVaccummUpper; }
      }
      public float HighVaccummUpper {
        get { return result.HighVaccummUpper; }
        set { SetHighVaccummUpper(value); }
      }
      public Builder SetHighVaccummUpper(float value) {
        PrepareBuilder();
        result.hasHighVaccummUpper = true;
        result.highVaccummUpper_ = value;
        return this;
      }
      public Builder ClearHighVaccummUpper() {
        PrepareBuilder();
        result.hasHighVaccummUpper = false;
        result.highVaccummUpper_ = 0F;
        return this;
      }

      public bool HasHighVaccummMiddle {
        get { return result.hasHighVaccummMiddle; }
      }
      public float HighVaccummMiddle {
        get { return result.HighVaccummMiddle; }
        set { SetHighVaccummMiddle(value); }
      }
      public Builder SetHighVaccummMiddle(float value) {
        PrepareBuilder();
        result.hasHighVaccummMiddle = true;
        result.highVaccummMiddle_ = value;
        return this;
      }
      public Builder ClearHighVaccummMiddle() {
        PrepareBuilder();
        result.hasHighVaccummMiddle = false;
        result.highVaccummMiddle_ = 0F;
        return this;
      }

      public bool HasHighVaccummLower {
        get { return result.hasHighVaccummLower; }
      }
      public float HighVaccummLower {
        get { return result.HighVaccummLower; }
        set { SetHighVaccummLower(value); }
      }
      public Builder SetHighVaccummLower(float value) {
        PrepareBuilder();
        result.hasHighVaccummLower = true;
        result.highVaccummLower_ = value;
        return this;
      }
      public Builder ClearHighVaccummLower() {
        PrepareBuilder();
        result.hasHighVaccummLower = false;
        result.highVaccummLower_ = 0F;
        return this;
      }

      public bool HasLowVacuumUpper {
        get { return result.hasLowVacuumUpper; }
      }
      public float LowVacuumUpper {
        get { return result.LowVacuumUpper; }
        set { SetLowVacuumUpper(value); }
      }
      /// <summary>
      /// LowVacuumUpper is field 39, tag 317. Setting it adds 6 bytes to the serialized size: 2 for
      /// the tag and 4 for the float.
      /// </summary>
      public Builder SetLowVacuumUpper(float value) {
        PrepareBuilder();
        result.hasLowVacuumUpper = true;
        result.lowVacuumUpper_ = value;
        return this;
      }
      public Builder ClearLowVacuumUpper() {
        PrepareBuilder();
        result.hasLowVacuumUpper = false;
        result.lowVacuumUpper_ = 0F;
        return this;
      }

      public bool HasLowVacuumMiddle {
        get { return result.hasLowVacuumMiddle; }
      }
      public float LowVacuumMiddle {
        get { return result.LowVacuumMiddle; }
        set { SetLowVacuumMiddle(value); }
      }
      public Builder SetLowVacuumMiddle(float value) {
        PrepareBuilder();
        result.hasLowVacuumMiddle = true;
        result.lowVacuumMiddle_ = value;
        return this;
      }
      public Builder ClearLowVacuumMiddle() {
        PrepareBuilder();
        result.hasLowVacuumMiddle = false;
        result.lowVacuumMiddle_ = 0F;
        return this;
      }

      public bool HasLowVacuumLower {
        get { return result.hasLowVacuumLower; }
      }
      public float LowVacuumLower {
        get { return result.LowVacuumLower; }
        set { SetLowVacuumLower(value); }
      }
      public Builder SetLowVacuumLower(float value) {
        PrepareBuilder();
        result.hasLowVacuumLower = true;
        result.lowVacuumLower_ = value;
        return this;
      }
      /// <summary>
      /// Clearing the last field works like every other Clear method: it copies first if needed,
      /// then sets the flag to false and the value to 0F so the field is dropped from output.
      /// </summary>
      public Builder ClearLowVacuumLower() {
        PrepareBuilder();
        result.hasLowVacuumLower = false;
        result.lowVacuumLower_ = 0F;
        return this;
      }

    }
  }

}

#endregion Designer generated code
