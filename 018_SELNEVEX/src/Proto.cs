/*
 * Declares two integer-backed enums in the SELNEVEX namespace: one assigns explicit numeric codes
 * to kinds of condition, the other to kinds of thermostat map.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Enums
  /// <summary>
  /// Each member has an explicit value, so the numeric codes stay fixed even if members are
  /// reordered; ctUndefine is 0, which is also the default of any unset TCndType field.
  /// </summary>
  public enum TCndType {
    ctUndefine = 0,
    ctVolt = 1,
    ctCurr = 2,
    ctTime = 3,
    ctMainTemp = 4,
    ctCap = 5,
    ctEng = 6,
    ctIr = 7,
    ctPow = 8,
    ctDelayTime = 9,
    ctEvnTemp = 10,
    ctAuxTemp = 11,
    /// <summary>
    /// Numbering jumps here from 11 to 22, so a cast of 12 through 21 yields a TCndType that
    /// matches no named member.
    /// </summary>
    ctExpression = 22,
    ctSet = 23,
    ctCndFile = 24,
    ctArray = 25,
    ctAirpress = 26,
    ctPress = 27,
    ctDBC = 28,
    ctAuxVolt = 29,
    ctFixTempRange = 30,
    ctHumidity = 31,
    ctFixTemp = 32,
    ctModeOpenClose = 33,
    ctPolarStatus = 34,
    ctSMBUS = 35,
    ctThickness = 36,
    ctOcvAcrTestStatus = 37,
    ctFlow = 38,
    ctOcvAcrTestStatus2 = 39,
    ctSMBUSEx = 40,
    ctWater = 41,
    ctPressureSensor = 42,
    ctVacuumN2Value = 43,
    ctTempBoxStatus = 44,
    ctPressureBar = 45,
    ctTempIn = 46,
    ctTempOut = 47,
    ctVoltRate = 48,
    ctTempRate = 49,
    ctEnvPara = 50,
    ctTriggerBMSSignal = 51,
    ctMulPressN = 52,
    ctUpCast = 53,
    ctSumAH = 54,
    ctSumWH = 55,
    ctExtDev = 56,
    ctAutoPlc = 57,
    ctExtDevCmp = 58,
    ctExtDevSet = 59,
  }
  
  #endregion
  
  #region Enums
  /// <summary>
  /// Values run contiguously from 0 to 6, with ttmtThermostat as the default of 0.
  /// </summary>
  public enum TThermostatMapType {
    ttmtThermostat = 0,
    ttmtTaterCooler = 1,
    ttmtPressureSensor = 2,
    ttmtHeightGauge = 3,
    ttmmTempMode = 4,
    ttmtExtDevTransfer = 5,
    ttmtAutoPlc = 6,
  }
  
  #endregion
  
}

#endregion Designer generated code
