// Written in the style of the protobuf-csharp-port classes beside it (enum TFollowMsgUnit of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TFollowMsgUnit {
    tfmuUndefine = 0,
    tfmuKA = 1,
    tfmuA = 2,
    tfmuMA = 3,
    tfmuUA = 4,
    tfmuKW = 5,
    tfmuW = 6,
    tfmuMW = 7,
    tfmuKV = 8,
    tfmuV = 9,
    tfmuMV = 10,
  }

}

#endregion Designer generated code
