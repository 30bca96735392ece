// Written in the style of the protobuf-csharp-port classes beside it (enum TCndOperator of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TCndOperator {
    coNone = 0,
    coEqual = 1,
    coUnequal = 2,
    CoGreater = 3,
    coGreaterOrEqual = 4,
    coLess = 5,
    coLessOrEqual = 6,
  }

}

#endregion Designer generated code
