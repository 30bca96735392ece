// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of DevListReq.proto:
// the requests TPacketGetVersionInfo (0x20C) and TPacketESFileInfo (0x219) whose replies are in DevList.proto,
// and the enum TResumType of TPacketESFileInfo.ResumType; no .proto of them is in the code, the fields follow the callers).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DevListReq {

    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry. The assigner below still calls it before DevList's
    /// registration, so the returned registry holds what both files contribute, and from this file
    /// that is nothing.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// This descriptor and accessor-table pair, and the TPacketESFileInfo pair below, stay null
    /// until the assigner in the static constructor sets them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketGetVersionInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetVersionInfo, global::SELNEVEX.TPacketGetVersionInfo.Builder> internal__static_SELNEVEX_TPacketGetVersionInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketESFileInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketESFileInfo, global::SELNEVEX.TPacketESFileInfo.Builder> internal__static_SELNEVEX_TPacketESFileInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the embedded descriptor bytes and passes them to the library together with
    /// DevList.Descriptor as the only dependency. The library builds the file descriptor and then
    /// calls the assigner. Reading DevList.Descriptor here makes DevList's own static setup run
    /// first.
    /// </summary>
    static DevListReq() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBEZXZMaXN0UmVxLnByb3RvEgdCVFNQTFVTGg1EZXZMaXN0LnByb3RvIkUK", 
            "FVRQYWNrZXRHZXRWZXJzaW9uSW5mbxIUCgVDaGxJRBgBIAEoDVIFQ2hsSUQS", 
            "FgoGVGVzdElEGAIgASgNUgZUZXN0SUQizAEKEVRQYWNrZXRFU0ZpbGVJbmZv", 
            "EhIKBEd1aWQYASABKAxSBEd1aWQSEgoEQ2hObxgCIAEoDVIEQ2hObxIWCgZU", 
            "ZXN0SWQYAyABKA1SBlRlc3RJZBIxCglSZXN1bVR5cGUYBCABKA4yEy5CVFNQ", 
            "TFVTLlRSZXN1bVR5cGVSCVJlc3VtVHlwZRIsCgZMYXN0RGYYBSABKAsyFC5C", 
            "VFNQTFVTLlRQcm90b09uZURmUgZMYXN0RGYSFgoGRXNGaWxlGAYgASgMUgZF", 
            "c0ZpbGUqQgoKVFJlc3VtVHlwZRIQCgxyZXN1bV9yZXN1bWUQABIRCg1yZXN1", 
            "bV9yZWNvdmVyEAESDwoLcmVzdW1fcGF1c2UQAmIGcHJvdG8z"));
      // Sets descriptor before anything else, because the following lines read MessageTypes
      // through the Descriptor property and would find null otherwise.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Indexes 0 and 1 follow the order of the message types inside the embedded bytes. Each
        // table is therefore bound to whichever message sits at that position.
        internal__static_SELNEVEX_TPacketGetVersionInfo__Descriptor = Descriptor.MessageTypes[0];
        // The name array gives, in field order, the C# property names the accessor table binds:
        // ChlID and TestID here, and six names for TPacketESFileInfo below.
        internal__static_SELNEVEX_TPacketGetVersionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetVersionInfo, global::SELNEVEX.TPacketGetVersionInfo.Builder>(internal__static_SELNEVEX_TPacketGetVersionInfo__Descriptor,
                new string[] { "ChlID", "TestID",  });
        internal__static_SELNEVEX_TPacketESFileInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TPacketESFileInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketESFileInfo, global::SELNEVEX.TPacketESFileInfo.Builder>(internal__static_SELNEVEX_TPacketESFileInfo__Descriptor,
                new string[] { "Guid", "ChNo", "TestId", "ResumType", "LastDf", "EsFile",  });
        // The registry handed back to the library combines this file's registrations with
        // DevList's.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::SELNEVEX.DevList.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.DevList.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
