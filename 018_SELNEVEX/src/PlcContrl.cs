// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of PlcContrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PlcContrl {

    #region Extension registration
    /// <summary>
    /// The body is empty, so this adds nothing to the registry. The assigner below still calls it
    /// alongside PlcCtrlType's own RegisterAllExtensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// These descriptor and accessor-table fields stay null until the assigner in the static
    /// constructor fills them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketPlcCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPlcCtrl, global::SELNEVEX.TPacketPlcCtrl.Builder> internal__static_SELNEVEX_TPacketPlcCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespPlcCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespPlcCtrl, global::SELNEVEX.TRespPlcCtrl.Builder> internal__static_SELNEVEX_TRespPlcCtrl__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, so callers get the built
    /// descriptor. If that constructor threw, each later access throws TypeInitializationException
    /// instead.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of the class. It decodes the embedded descriptor bytes, passes them
    /// with the dependency descriptors to the library, and lets the assigner publish the results
    /// into the static fields.
    /// </summary>
    static PlcContrl() {
      // The chunks are joined before decoding, so where they are split carries no meaning. Only
      // the joined text must be valid Base64; otherwise the FormatException surfaces as a
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9QbGNDb250cmwucHJvdG8SB0JUU1BMVVMaEVBsY0N0cmxUeXBlLnByb3Rv", 
            "IrUBCg5UUGFja2V0UGxjQ3RybBIxCghDdHJsVHlwZRgBIAEoDjIVLkJUU1BM", 
            "VVMuVFBsY0N0cmxUeXBlUghDdHJsVHlwZRIYCgdQcm9jZXNzGAIgASgNUgdQ", 
            "cm9jZXNzEhQKBUxldmVsGAMgAygNUgVMZXZlbBIgCgtGbG9hdFZhbHVlcxgE", 
            "IAMoAlILRmxvYXRWYWx1ZXMSHgoKQnl0ZVZhbHVlcxgFIAEoDFIKQnl0ZVZh", 
            "bHVlcyJxCgxUUmVzcFBsY0N0cmwSMQoIQ3RybFR5cGUYASABKA4yFS5CVFNQ", 
            "TFVTLlRQbGNDdHJsVHlwZVIIQ3RybFR5cGUSGAoHUHJvY2VzcxgCIAEoDVIH", 
            "UHJvY2VzcxIUCgVMZXZlbBgDIAMoDVIFTGV2ZWxiBnByb3RvMw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come before the lookups below, because the Descriptor property just returns
        // this field and MessageTypes would otherwise be read from null.
        descriptor = root;
        // MessageTypes is ordered as the messages appear in the serialized descriptor, so indexes
        // 0 and 1 must stay paired with TPacketPlcCtrl and TRespPlcCtrl.
        internal__static_SELNEVEX_TPacketPlcCtrl__Descriptor = Descriptor.MessageTypes[0];
        // The table pairs names with fields by position: the first field maps to CtrlType and the
        // fifth to ByteValues, so the list must match the message's field order and count.
        internal__static_SELNEVEX_TPacketPlcCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPlcCtrl, global::SELNEVEX.TPacketPlcCtrl.Builder>(internal__static_SELNEVEX_TPacketPlcCtrl__Descriptor,
                new string[] { "CtrlType", "Process", "Level", "FloatValues", "ByteValues",  });
        internal__static_SELNEVEX_TRespPlcCtrl__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TRespPlcCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespPlcCtrl, global::SELNEVEX.TRespPlcCtrl.Builder>(internal__static_SELNEVEX_TRespPlcCtrl__Descriptor,
                new string[] { "CtrlType", "Process", "Level",  });
        // The library re-reads the descriptor bytes with the registry this delegate returns. Here
        // that registry holds whatever this file and PlcCtrlType register.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::SELNEVEX.PlcCtrlType.RegisterAllExtensions(registry);
        return registry;
      };
      // Evaluating PlcCtrlType.Descriptor here forces that class's static constructor to finish
      // first, so the dependency is built before cross-linking. The array has to follow the
      // dependency order recorded in the serialized descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.PlcCtrlType.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
