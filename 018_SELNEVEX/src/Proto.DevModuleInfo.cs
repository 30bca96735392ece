// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of DevModuleInfo.proto: the SMBus card, GUI module and channel-mode entries of the device info, written from UploadVersionInfoHelper).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DevModuleInfo {

    #region Extension registration
    /// <summary>
    /// Registers no extensions and leaves the registry unchanged. The assigner below still calls it
    /// before it returns the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// There is one descriptor and accessor-table pair for each of the three message types. They
    /// stay null until the static constructor's assigner fills them, so they must not be read
    /// before this class is initialized.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TSMBusXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TSMBusXwjInfo, global::SELNEVEX.TSMBusXwjInfo.Builder> internal__static_SELNEVEX_TSMBusXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TGUIModuleInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TGUIModuleInfo, global::SELNEVEX.TGUIModuleInfo.Builder> internal__static_SELNEVEX_TGUIModuleInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TChlModeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TChlModeInfo, global::SELNEVEX.TChlModeInfo.Builder> internal__static_SELNEVEX_TChlModeInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root that the assigner stores. Reading this property runs the static constructor
    /// first, so outside callers always see it set.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Builds the file descriptor once, when the type is initialized, and then caches the
    /// per-message descriptors taken from it.
    /// </summary>
    static DevModuleInfo() {
      // Joins the Base64 pieces into one string and decodes it into the serialized file descriptor
      // bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNEZXZNb2R1bGVJbmZvLnByb3RvEgdCVFNQTFVTIl8KDVRTTUJ1c1h3aklu", 
            "Zm8SFAoFWHdqTm8YASABKA1SBVh3ak5vEhYKBkd1aWRObxgCIAEoDFIGR3Vp", 
            "ZE5vEiAKC1NvZnRWZXJzaW9uGAMgASgMUgtTb2Z0VmVyc2lvbiJgCg5UR1VJ", 
            "TW9kdWxlSW5mbxIUCgVHVUlObxgBIAEoDVIFR1VJTm8SFgoGR3VpZE5vGAIg", 
            "ASgMUgZHdWlkTm8SIAoLU29mdFZlcnNpb24YAyABKAxSC1NvZnRWZXJzaW9u", 
            "ImYKDFRDaGxNb2RlSW5mbxIcCglSZWFsQ2hsSUQYASABKA1SCVJlYWxDaGxJ", 
            "RBIWCgZHdWlkTm8YAiABKAxSBkd1aWRObxIgCgtTb2Z0VmVyc2lvbhgDIAEo", 
            "DFILU29mdFZlcnNpb25iBnByb3RvMw=="));
      // The library calls this delegate once the file descriptor has been built from the bytes. It
      // publishes the root and fills the static fields above.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // The root is stored first so that the Descriptor property used on the following lines
        // returns it.
        descriptor = root;
        // MessageTypes follows the declaration order inside the descriptor bytes. Indexes 0, 1 and
        // 2 must keep pairing with TSMBusXwjInfo, TGUIModuleInfo and TChlModeInfo in that order.
        internal__static_SELNEVEX_TSMBusXwjInfo__Descriptor = Descriptor.MessageTypes[0];
        // Property names are paired with the descriptor's fields in order and must match the
        // message class's property names. Each of the three types has three names, and only the
        // first name differs between them.
        internal__static_SELNEVEX_TSMBusXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TSMBusXwjInfo, global::SELNEVEX.TSMBusXwjInfo.Builder>(internal__static_SELNEVEX_TSMBusXwjInfo__Descriptor,
                new string[] { "XwjNo", "GuidNo", "SoftVersion",  });
        internal__static_SELNEVEX_TGUIModuleInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TGUIModuleInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TGUIModuleInfo, global::SELNEVEX.TGUIModuleInfo.Builder>(internal__static_SELNEVEX_TGUIModuleInfo__Descriptor,
                new string[] { "GUINo", "GuidNo", "SoftVersion",  });
        internal__static_SELNEVEX_TChlModeInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TChlModeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TChlModeInfo, global::SELNEVEX.TChlModeInfo.Builder>(internal__static_SELNEVEX_TChlModeInfo__Descriptor,
                new string[] { "RealChlID", "GuidNo", "SoftVersion",  });
        // The returned registry holds only this file's extensions, and there are none.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array means this descriptor imports no other file. RtData, by
      // contrast, passes StepType and DataType.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
