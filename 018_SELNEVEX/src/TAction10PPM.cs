// Written in the style of the protobuf-csharp-port classes beside it (enum TAction10PPM of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TAction10PPM {
    tapUndefine = 0,
    tapA1 = 1,
    tapA2 = 2,
    tapA3 = 3,
    tapA4 = 4,
    tapA5 = 5,
  }

}

#endregion Designer generated code
