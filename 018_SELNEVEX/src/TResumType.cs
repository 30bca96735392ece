// Written in the style of the protobuf-csharp-port classes beside it (enum TResumType: the continue kinds the client sends; no .proto of it is in the code).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  public enum TResumType {
    resum_resume = 0,
    resum_recover = 1,
    resum_pause = 2,
  }

}

#endregion Designer generated code
