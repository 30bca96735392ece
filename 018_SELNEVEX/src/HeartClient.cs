/*
 * Builds the Protocol Buffers descriptors for four message types, TPacketClientHeart,
 * TRespClientHeart, TNoDfDev and TNoDfChl, and keeps them in static fields. The static constructor
 * decodes an embedded serialized file descriptor and hands it to the library's builder with no
 * dependencies. The library then calls back into an assigner delegate, which stores the root
 * descriptor and fills in each message's descriptor and its reflection accessor table. Any first
 * use of the class's static members runs this setup, so the fields are filled before those members
 * are read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  /// <summary>
  /// The debugger attribute makes debuggers step over this class's code by default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class HeartClient {
    #region Static variables
    /// <summary>
    /// These internal fields stay null until the assigner inside the static constructor runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketClientHeart__Descriptor;
    /// <summary>
    /// Each accessor table pairs a message type with its Builder, so the library can reach that
    /// message's fields through reflection.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketClientHeart, global::SELNEVEX.TPacketClientHeart.Builder> internal__static_SELNEVEX_TPacketClientHeart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespClientHeart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespClientHeart, global::SELNEVEX.TRespClientHeart.Builder> internal__static_SELNEVEX_TRespClientHeart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TNoDfDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TNoDfDev, global::SELNEVEX.TNoDfDev.Builder> internal__static_SELNEVEX_TNoDfDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TNoDfChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TNoDfChl, global::SELNEVEX.TNoDfChl.Builder> internal__static_SELNEVEX_TNoDfChl__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property first runs the static constructor, which sets the backing field
    /// through the assigner.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static HeartClient() {
      // The Base64 text decodes to the serialized file descriptor bytes that the library parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFIZWFydENsaWVudC5wcm90bxIHQlRTUExVUyIuChJUUGFja2V0Q2xpZW50",
            "SGVhcnQSGAoHQ291bnRlchgBIAEoDVIHQ291bnRlciKxBQoQVFJlc3BDbGll",
            "bnRIZWFydBIYCgdDb3VudGVyGAEgASgNUgdDb3VudGVyEh4KCkRpc2tTdGF0",
            "dXMYAiABKAVSCkRpc2tTdGF0dXMSIgoMTWVtb3J5U3RhdHVzGAMgASgFUgxN",
            "ZW1vcnlTdGF0dXMSIAoLTXlzcWxTdGF0dXMYBCABKAVSC015c3FsU3RhdHVz",
            "EiIKDFRocmVhZFN0YXR1cxgFIAEoBVIMVGhyZWFkU3RhdHVzEhYKBkRiUm9v",
            "dBgGIAEoCVIGRGJSb290EigKD0RiUm9vdFRvdGFsRGlzaxgHIAEoBVIPRGJS",
            "b290VG90YWxEaXNrEiYKDkRiUm9vdEZyZWVEaXNrGAggASgFUg5EYlJvb3RG",
            "cmVlRGlzaxIYCgdOZGNSb290GAkgASgJUgdOZGNSb290EioKEE5kY1Jvb3RU",
            "b3RhbERpc2sYCiABKAVSEE5kY1Jvb3RUb3RhbERpc2sSKAoPTmRjUm9vdEZy",
            "ZWVEaXNrGAsgASgFUg9OZGNSb290RnJlZURpc2sSLQoITm9EZkRldnMYDCAD",
            "KAsyES5CVFNQTFVTLlROb0RmRGV2UghOb0RmRGV2cxItCghOb0RmQ2hscxgN",
            "IAMoCzIRLkJUU1BMVVMuVE5vRGZDaGxSCE5vRGZDaGxzEjEKCkhhdmVEZkRl",
            "dnMYDiADKAsyES5CVFNQTFVTLlROb0RmRGV2UgpIYXZlRGZEZXZzEiAKC01l",
            "bW9yeVRvdGFsGA8gASgFUgtNZW1vcnlUb3RhbBIeCgpNZW1vcnlGcmVlGBAg",
            "ASgFUgpNZW1vcnlGcmVlEiYKDlZpck1lbW9yeVRvdGFsGBEgASgFUg5WaXJN",
            "ZW1vcnlUb3RhbBIkCg1WaXJNZW1vcnlGcmVlGBIgASgFUg1WaXJNZW1vcnlG",
            "cmVlIogBCghUTm9EZkRldhIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQK",
            "BURldklEGAIgASgFUgVEZXZJRBIeCgpMYXN0RGZUaW1lGAMgASgNUgpMYXN0",
            "RGZUaW1lEhYKBlVuaXRJRBgEIAEoBVIGVW5pdElEEhQKBUNobElEGAUgASgF",
            "UgVDaGxJRCKIAQoIVE5vRGZDaGwSGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlw",
            "ZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0",
            "SUQSFAoFQ2hsSUQYBCABKAVSBUNobElEEh4KCkxhc3REZlRpbWUYBSABKA1S",
            "Ckxhc3REZlRpbWViBnByb3RvMw=="));
      // The assigner sets descriptor first because every later line reads Descriptor.MessageTypes,
      // which would fail if the field were still null.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // The MessageTypes indexes 0 to 3 follow the order of the messages in the serialized data.
        // Reordering the assignments without reordering the data would pair each class with the
        // wrong descriptor.
        internal__static_SELNEVEX_TPacketClientHeart__Descriptor = Descriptor.MessageTypes[0];
        // The name array lists property names in the order of the descriptor's fields, one entry
        // per field. For example, TRespClientHeart lists 18 names and TPacketClientHeart lists 1.
        internal__static_SELNEVEX_TPacketClientHeart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketClientHeart, global::SELNEVEX.TPacketClientHeart.Builder>(internal__static_SELNEVEX_TPacketClientHeart__Descriptor,
                new string[] { "Counter", });
        internal__static_SELNEVEX_TRespClientHeart__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TRespClientHeart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespClientHeart, global::SELNEVEX.TRespClientHeart.Builder>(internal__static_SELNEVEX_TRespClientHeart__Descriptor,
                new string[] { "Counter", "DiskStatus", "MemoryStatus", "MysqlStatus", "ThreadStatus", "DbRoot", "DbRootTotalDisk", "DbRootFreeDisk", "NdcRoot", "NdcRootTotalDisk", "NdcRootFreeDisk", "NoDfDevs", "NoDfChls", "HaveDfDevs", "MemoryTotal", "MemoryFree", "VirMemoryTotal", "VirMemoryFree", });
        internal__static_SELNEVEX_TNoDfDev__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TNoDfDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TNoDfDev, global::SELNEVEX.TNoDfDev.Builder>(internal__static_SELNEVEX_TNoDfDev__Descriptor,
                new string[] { "DevType", "DevID", "LastDfTime", "UnitID", "ChlID", });
        internal__static_SELNEVEX_TNoDfChl__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TNoDfChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TNoDfChl, global::SELNEVEX.TNoDfChl.Builder>(internal__static_SELNEVEX_TNoDfChl__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlID", "LastDfTime", });
        // The assigner returns a fresh registry after passing it to RegisterAllExtensions. Since
        // that method has an empty body, the registry holds no extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array declares that this descriptor imports no other files. TRespClientHeart's
      // repeated NoDfDevs, NoDfChls and HaveDfDevs fields refer to message types defined in this
      // same descriptor.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData, 
          new pbd::FileDescriptor[] {
          }, assigner);
    }

    #endregion
    /// <summary>
    /// The method body is empty, so the registry it receives is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  
  #endregion Designer generated code
}

#pragma warning restore 1591, 0612, 3021
