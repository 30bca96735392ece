// Written in the style of the protobuf-csharp-port classes beside it (enum TCtrlType of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  /// <summary>
  /// Members run without gaps from 0 to 27. tctUndefine at 0 is what an unassigned field of this
  /// type holds, because enum fields start at zero.
  /// </summary>
  public enum TCtrlType {
    tctUndefine = 0,
    tctWait = 1,
    tctVacuum = 2,
    tctRelease = 3,
    tctPress = 4,
    tctTemp = 5,
    tctTempPress = 6,
    tctModeOpenClose = 7,
    tctPolarStatus = 8,
    tctHumidity = 9,
    tctThickness = 10,
    tctCanDataFrame = 11,
    tctOcvAcr = 12,
    /// <summary>
    /// tctPressF, tctVacuumF, tctReleaseF and tctTempF have numbers of their own. The enum carries
    /// no Flags attribute, so they are not combined with tctPress or the others as bit masks.
    /// </summary>
    tctPressF = 13,
    tctBmsDataFrame = 14,
    tctTempHeatingSwitch = 15,
    tctLiquidCoolingFlow = 16,
    tctVacuumF = 17,
    tctReleaseF = 18,
    tctTempF = 19,
    tctTempPressFloat = 20,
    tctHumidityFloat = 21,
    tctVoc = 22,
    tctPressureSensorCtrl = 23,
    tctVacuumN2Trigger = 24,
    tctEnvironment = 25,
    tctExtDevCtrlData = 26,
    tctExtDevCtrlBlock = 27,
  }

}

#endregion Designer generated code
