// Written in the style of the protobuf-csharp-port classes beside it (enum ExtDevProtoType of StepInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum ExtDevProtoType {
    proTypeTransfer = 0,
    proTypeModbusTcp = 1,
    proTypeFinsTcp = 2,
    proTypeMewtocol = 3,
    proTypeMelsec3E = 4,
    proTypeHostLink = 5,
    proTypePCLINKSUM = 6,
    proTypeMewtocolHeader = 7,
  }

}

#endregion Designer generated code
