/*
 * Holds reflection data for four PLC result message types. The static constructor decodes an
 * embedded serialized file descriptor and hands it to InternalBuildGeneratedFileFrom. Its assigner
 * then stores the root, takes each message descriptor by index and builds a field-accessor table
 * for it. Every static field is assigned only inside that assigner, so each one is null until the
 * static constructor has run.
 */
#pragma warning disable 1591, 0612, 3021, 0414, 0169
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using System;
namespace SELNEVEX {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlcResult {

    #region Extension registration
    /// <summary>
    /// Adds nothing, so the assigner returns an empty extension registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each descriptor and accessor-table pair is internal and assigned once, by the assigner in
    /// the static constructor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketPlcFormatResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPlcFormatResult, global::SELNEVEX.TPacketPlcFormatResult.Builder> internal__static_SELNEVEX_TPacketPlcFormatResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespPlcFormatResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespPlcFormatResult, global::SELNEVEX.TRespPlcFormatResult.Builder> internal__static_SELNEVEX_TRespPlcFormatResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcResult_WX200__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcResult_WX200, global::SELNEVEX.TProtoPlcResult_WX200.Builder> internal__static_SELNEVEX_TProtoPlcResult_WX200__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcResult_N112__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcResult_N112, global::SELNEVEX.TProtoPlcResult_N112.Builder> internal__static_SELNEVEX_TProtoPlcResult_N112__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static PlcResult() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9QbGNSZXN1bHQucHJvdG8SB0JUU1BMVVMiwgEKFlRQYWNrZXRQbGNGb3Jt", 
            "YXRSZXN1bHQSGAoHUGxjVHlwZRgBIAEoDVIHUGxjVHlwZRJCCgtXWDIwMFJl", 
            "c3VsdBgCIAEoCzIeLkJUU1BMVVMuVFByb3RvUGxjUmVzdWx0X1dYMjAwSABS", 
            "C1dYMjAwUmVzdWx0Ej8KCk4xMTJSZXN1bHQYAyABKAsyHS5CVFNQTFVTLlRQ", 
            "cm90b1BsY1Jlc3VsdF9OMTEySABSCk4xMTJSZXN1bHRCCQoHVFJlc3VsdCIW", 
            "ChRUUmVzcFBsY0Zvcm1hdFJlc3VsdCJJChVUUHJvdG9QbGNSZXN1bHRfV1gy", 
            "MDASGAoHTGV2ZWxObxgBIAEoDVIHTGV2ZWxObxIWCgZSZXN1bHQYAiABKAxS", 
            "BlJlc3VsdCJeChRUUHJvdG9QbGNSZXN1bHRfTjExMhIYCgdMZXZlbE5vGAEg", 
            "ASgNUgdMZXZlbE5vEhQKBUFsbE5HGAIgASgNUgVBbGxORxIWCgZSZXN1bHQY", 
            "AyABKAxSBlJlc3VsdCozCg5UUGxjUmVzdWx0VHlwZRIQCgxyZXNUeXBlV1gy", 
            "MDAQABIPCgtyZXNUeXBlTjExMhABYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes lists messages in their order of declaration in the embedded descriptor, so
        // indices 0 to 3 must stay matched to the four types assigned here.
        internal__static_SELNEVEX_TPacketPlcFormatResult__Descriptor = Descriptor.MessageTypes[0];
        // The name array gives the property name used to bind each field's accessors, one entry
        // per field in field order.
        internal__static_SELNEVEX_TPacketPlcFormatResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPlcFormatResult, global::SELNEVEX.TPacketPlcFormatResult.Builder>(internal__static_SELNEVEX_TPacketPlcFormatResult__Descriptor,
                new string[] { "PlcType", "WX200Result", "N112Result", });
        internal__static_SELNEVEX_TRespPlcFormatResult__Descriptor = Descriptor.MessageTypes[1];
        // An empty name array, so this table binds no field accessors.
        internal__static_SELNEVEX_TRespPlcFormatResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespPlcFormatResult, global::SELNEVEX.TRespPlcFormatResult.Builder>(internal__static_SELNEVEX_TRespPlcFormatResult__Descriptor,
                new string[] { });
        internal__static_SELNEVEX_TProtoPlcResult_WX200__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TProtoPlcResult_WX200__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcResult_WX200, global::SELNEVEX.TProtoPlcResult_WX200.Builder>(internal__static_SELNEVEX_TProtoPlcResult_WX200__Descriptor,
                new string[] { "LevelNo", "Result", });
        // Index 3 is the last message type this assigner reads; its table names three properties.
        internal__static_SELNEVEX_TProtoPlcResult_N112__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TProtoPlcResult_N112__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcResult_N112, global::SELNEVEX.TProtoPlcResult_N112.Builder>(internal__static_SELNEVEX_TProtoPlcResult_N112__Descriptor,
                new string[] { "LevelNo", "AllNG", "Result", });
        // Created after all four tables, it is the registry InternalBuildGeneratedFileFrom
        // receives, and RegisterAllExtensions adds nothing to it.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array builds this descriptor on its own, and the assigner runs as
      // part of this call.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}

#endregion Designer generated code
