/*
 * Read-only accessors of a protocol-buffer message that return each message-typed field's default
 * instance when its backing field is null; the message reports itself as initialized
 * unconditionally.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages
  public sealed partial class TProtoStepProtect : pb::GeneratedMessage<TProtoStepProtect, TProtoStepProtect.Builder>, ProtoInterface {
    
    public global::google.protobuf.FloatValue CCDCPortDiffVolt {
      get { return cCDCPortDiffVolt_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }
    
    public bool HasAirPressRP {
      get { return hasAirPressRP; }
    }
    public global::SELNEVEX.TProtoAirPressRangeProtect AirPressRP {
      // This getter never yields null, so HasAirPressRP is what tells an unset field from one set
      // to its default.
      get { return airPressRP_ ?? global::SELNEVEX.TProtoAirPressRangeProtect.DefaultInstance; }
    }
    
    public override bool IsInitialized {
      get {
        // No fields are checked here.
        return true;
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
