// Written in the style of the protobuf-csharp-port classes beside it (enum TCndFuncType of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TCndFuncType {
    cftUndefine = 0,
    cftSin = 1,
    cftCos = 2,
    cftTan = 3,
    cftAtan2 = 4,
    cftSqrt = 5,
    cftPow = 6,
    cftAbs = 7,
    cftFabs = 8,
    cftFrand = 9,
    cftFloor = 10,
    cftCeil = 11,
    cftRound = 12,
    cftContRise = 13,
    cftContFall = 14,
  }

}

#endregion Designer generated code
