// Written in the style of the protobuf-csharp-port classes beside it (enum TStepType of StepType.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TStepType {
    tstUndefine = 0,
  }

}

#endregion Designer generated code
