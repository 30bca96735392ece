// Written in the style of the protobuf-csharp-port classes beside it (enum TActionN2 of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TActionN2 {
    tanUndefine = 0,
    tanA1 = 1,
    tanA2 = 2,
    tanA3 = 3,
    tanA4 = 4,
    tanA5 = 5,
  }

}

#endregion Designer generated code
