// Written in the style of the protobuf-csharp-port classes beside it (enum TPlcCtrlType of PlcCtrlType.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  /// <summary>
  /// Every member has an explicit number, running 0 through 50 with no gap. A cast to or from an
  /// integer therefore depends only on these numbers, not on member order or names. Renaming a
  /// member keeps its number, while renumbering one changes which member an existing integer maps
  /// to. Casting an integer outside 0..50 gives an unnamed value rather than an exception.
  /// </summary>
  public enum TPlcCtrlType {
    ctpctCylinder = 0,
    ctpctHighAir = 1,
    ctpctLowAir = 2,
    ctpctWZYAir = 3,
    ctpctGapAir = 4,
    ctpctTemp = 5,
    ctpctPress = 6,
    ctpctClampStatus = 7,
    ctpctMaterial = 8,
    ctpctTransplant1 = 9,
    ctpctSendRequest = 10,
    ctpctTransplant2 = 11,
    ctpctFormatStatus = 12,
    ctpctAutoStatus = 13,
    ctpctMaterialEnd = 14,
    ctpctPressTemp = 15,
    ctpctBTSErrorCode = 16,
    ctpctCaliResult = 17,
    ctpctExportDataEnd = 18,
    ctpctSpotCheckResult = 19,
    ctpctSpotCheckStart = 20,
    ctpctPolarityResult = 21,
    ctpctSmokeAlarm = 22,
    ctpctSetFixStatus = 23,
    ctpctFireAccessDoor = 24,
    ctpctFireSpray = 25,
    ctpctClearVolSuddenlyFlag = 26,
    ctpctClearSingleCellTempAlarm = 27,
    ctpctClearMulCellTempAlarm = 28,
    ctpctClearEarlySingleCellTempAlarm = 29,
    ctpctAdoptConnect = 30,
    ctpctClearGlobalVolUpAlarm = 31,
    ctpctNoticeFixStart = 32,
    ctpctNoticeFixStop = 33,
    ctpctStopCheckStatusInOCP = 34,
    ctpctAutoCailStatus = 35,
    // names the client uses that the embedded PlcCtrlType.proto does not hold (a newer version of the file)
    GET_TRAY = 36,
    /// <summary>
    /// Numbering continues from GET_TRAY at 36 without a gap, so a member added after the last one
    /// would take 51.
    /// </summary>
    GET_TRAY_MIX = 37,
    PUT_TRAY = 38,
    PUT_TRAY_MIX = 39,
    PUT_TRAY_FINISH = 40,
    /// <summary>
    /// From here on the members use an e prefix instead of ctpct, but they share the same number
    /// sequence as every other member.
    /// </summary>
    ePreSetPress = 41,
    ePreSetTemp = 42,
    ePressTempModal = 43,
    eStopPress = 44,
    ePressAdd = 45,
    ePausePress = 46,
    eHighVacuumCtrl = 47,
    eLowVacuumCtrl = 48,
    eMocorPositivePressureCtrl = 49,
    eDisableTray = 50,
  }

}

#endregion Designer generated code
