// Written in the style of the protobuf-csharp-port classes beside it (enum TCndJumpLine of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  /// <summary>
  /// Apart from cjlUndefine, every member lies at the top of the 16-bit unsigned range, one below
  /// the previous. The values run from 65535 down to 65521.
  /// </summary>
  public enum TCndJumpLine {
    cjlUndefine = 0,
    /// <summary>
    /// cjlFinish takes 65535, the largest 16-bit unsigned value. Any new member needs a number
    /// distinct from all the others here.
    /// </summary>
    cjlFinish = 65535,
    cjlProtect = 65534,
    cjlStop = 65533,
    cjlPause = 65532,
    cjlAnd = 65531,
    cjlRecord = 65530,
    cjlVacuum = 65529,
    cjlDrainageVacuum = 65528,
    cjlFormation = 65527,
    cjlNextStep = 65526,
    cjlN2Group = 65525,
    cjlGroup10PPM = 65524,
    cjlMainZwjPowerOff = 65523,
    cjlOpenWaterCooler = 65522,
    cjlCloseWaterCooler = 65521,
  }

}

#endregion Designer generated code
