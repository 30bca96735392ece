// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of ChlLock.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ChlLock {

    #region Extension registration
    /// <summary>
    /// Registers nothing because the body is empty, so the registry that the static constructor
    /// below creates and returns holds no extensions.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message has a descriptor and accessor-table pair. These stay null until the assigner
    /// callback in the static constructor fills them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoChlLockItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChlLockItem, global::SELNEVEX.TProtoChlLockItem.Builder> internal__static_SELNEVEX_TProtoChlLockItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketChlLock__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketChlLock, global::SELNEVEX.TPacketChlLock.Builder> internal__static_SELNEVEX_TPacketChlLock__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespChlLock__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespChlLock, global::SELNEVEX.TRespChlLock.Builder> internal__static_SELNEVEX_TRespChlLock__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this runs the static constructor first, so callers see the descriptor only after the
    /// build below has run.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Builds the file descriptor once: it decodes the embedded Base64 text to bytes, passes them
    /// to InternalBuildGeneratedFileFrom with an empty dependency array, and lets the assigner
    /// publish the results.
    /// </summary>
    static ChlLock() {
      // The string chunks are joined into one Base64 text. FromBase64String throws a
      // FormatException if an edit leaves that text invalid.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1DaGxMb2NrLnByb3RvEgdCVFNQTFVTIkEKEVRQcm90b0NobExvY2tJdGVt", 
            "EhYKBlVuaXRJRBgBIAEoDVIGVW5pdElEEhQKBUNobElEGAIgASgNUgVDaGxJ", 
            "RCK0AQoOVFBhY2tldENobExvY2sSGgoITG9ja1R5cGUYASABKAVSCExvY2tU", 
            "eXBlEjgKCUxvY2tlZENobBgCIAMoCzIaLkJUU1BMVVMuVFByb3RvQ2hsTG9j", 
            "a0l0ZW1SCUxvY2tlZENobBIYCgdSZWFzaW9uGAMgASgJUgdSZWFzaW9uEhIK", 
            "BFVzZXIYBCABKAlSBFVzZXISHgoKTG9ja2VkVGltZRgFIAEoCVIKTG9ja2Vk", 
            "VGltZSKyAQoMVFJlc3BDaGxMb2NrEhoKCExvY2tUeXBlGAEgASgFUghMb2Nr", 
            "VHlwZRI4CglMb2NrZWRDaGwYAiADKAsyGi5CVFNQTFVTLlRQcm90b0NobExv", 
            "Y2tJdGVtUglMb2NrZWRDaGwSGAoHUmVhc2lvbhgDIAEoCVIHUmVhc2lvbhIS", 
            "CgRVc2VyGAQgASgJUgRVc2VyEh4KCkxvY2tlZFRpbWUYBSABKAlSCkxvY2tl", 
            "ZFRpbWViBnByb3RvMw=="));
      // Stores the built root and derives every other static from it. Indices 0, 1 and 2 of
      // MessageTypes must keep matching the order of the messages inside the descriptor data.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_SELNEVEX_TProtoChlLockItem__Descriptor = Descriptor.MessageTypes[0];
        // The array names properties on the message and builder types. Renaming a property without
        // renaming it here breaks lookups that go through this accessor table.
        internal__static_SELNEVEX_TProtoChlLockItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChlLockItem, global::SELNEVEX.TProtoChlLockItem.Builder>(internal__static_SELNEVEX_TProtoChlLockItem__Descriptor,
                new string[] { "UnitID", "ChlID",  });
        internal__static_SELNEVEX_TPacketChlLock__Descriptor = Descriptor.MessageTypes[1];
        // TPacketChlLock and TRespChlLock use the same five-name list, and Reasion keeps the
        // spelling the property has.
        internal__static_SELNEVEX_TPacketChlLock__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketChlLock, global::SELNEVEX.TPacketChlLock.Builder>(internal__static_SELNEVEX_TPacketChlLock__Descriptor,
                new string[] { "LockType", "LockedChl", "Reasion", "User", "LockedTime",  });
        internal__static_SELNEVEX_TRespChlLock__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TRespChlLock__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespChlLock, global::SELNEVEX.TRespChlLock.Builder>(internal__static_SELNEVEX_TRespChlLock__Descriptor,
                new string[] { "LockType", "LockedChl", "Reasion", "User", "LockedTime",  });
        // The callback must return a registry, so a new one is created and passed through the
        // empty RegisterAllExtensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
