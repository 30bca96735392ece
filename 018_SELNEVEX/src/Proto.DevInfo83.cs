// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of DevInfo83.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DevInfo83 {

    #region Extension registration
    /// <summary>
    /// The body is empty, so nothing is registered from this file. The assigner calls it before
    /// DevModuleInfo's registration so that the returned registry covers both.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// There are five descriptor and accessor-table pairs, one per message. All are null until the
    /// assigner runs during type initialization.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo83, global::SELNEVEX.TProtoXwjInfo83.Builder> internal__static_SELNEVEX_TProtoXwjInfo83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoChlMap83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChlMap83, global::SELNEVEX.TProtoChlMap83.Builder> internal__static_SELNEVEX_TProtoChlMap83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoTempBox83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTempBox83, global::SELNEVEX.TProtoTempBox83.Builder> internal__static_SELNEVEX_TProtoTempBox83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoParal83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoParal83, global::SELNEVEX.TProtoParal83.Builder> internal__static_SELNEVEX_TProtoParal83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_DevInfo83__Descriptor;
    /// <summary>
    /// The global:: path reaches the SELNEVEX.DevInfo83 message. Inside SELNEVEX.Proto, an
    /// unqualified DevInfo83 would instead mean this static class.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo83, global::SELNEVEX.DevInfo83.Builder> internal__static_SELNEVEX_DevInfo83__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Access triggers the static constructor, so the returned field has already been filled by the
    /// assigner. After a failed initialization, each access throws TypeInitializationException.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Executes once, the first time this class is used. It decodes the embedded descriptor, builds
    /// it against DevModuleInfo's descriptor, and assigns the message descriptors and accessor
    /// tables.
    /// </summary>
    static DevInfo83() {
      // Decoding works on the joined string, so the chunk lengths are irrelevant. Text that is not
      // valid Base64 throws FormatException, which is then wrapped in TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9EZXZJbmZvODMucHJvdG8SB0JUU1BMVVMaE0Rldk1vZHVsZUluZm8ucHJv", 
            "dG8i3QYKD1RQcm90b1h3akluZm84MxIUCgVYd2pObxgBIAEoDVIFWHdqTm8S", 
            "HgoKWHdqQ2hhbm5lbBgCIAEoDVIKWHdqQ2hhbm5lbBIYCgdDaGxUeXBlGAMg", 
            "ASgNUgdDaGxUeXBlEhoKCENoZ1JhbmdlGAQgASgCUghDaGdSYW5nZRIcCglE", 
            "Q2hnUmFuZ2UYBSABKAJSCURDaGdSYW5nZRIcCglDdXJyUmFuZ2UYBiADKAJS", 
            "CUN1cnJSYW5nZRIaCghWb2xSYW5nZRgHIAEoAlIIVm9sUmFuZ2USHAoJVGVt", 
            "cFJhbmdlGAggASgCUglUZW1wUmFuZ2USJAoNSW5uZXJSZXNSYW5nZRgJIAEo", 
            "AlINSW5uZXJSZXNSYW5nZRIeCgpTYW1wbGVSYXRlGAogASgNUgpTYW1wbGVS", 
            "YXRlEhYKBkd1aWRObxgLIAEoDFIGR3VpZE5vEhoKCEd1aWRUaW1lGAwgASgM", 
            "UghHdWlkVGltZRIcCglGYWN0b3J5U04YDSABKAxSCUZhY3RvcnlTThIgCgtG", 
            "YWN0b3J5VGltZRgOIAEoDFILRmFjdG9yeVRpbWUSIAoLU29mdFZlcnNpb24Y", 
            "DyABKAxSC1NvZnRWZXJzaW9uEhoKCEZ1bmN0aW9uGBAgASgNUghGdW5jdGlv", 
            "bhImCg5FZmZlY3RpdmVVc2VPZhgRIAEoDFIORWZmZWN0aXZlVXNlT2YSKAoP", 
            "ZHdLYkNoYW5nZUNvdW50GBIgASgNUg9kd0tiQ2hhbmdlQ291bnQSJAoNRmly", 
            "c3RDYWxpVGltZRgTIAEoDFINRmlyc3RDYWxpVGltZRImCg5MYXRlc3RDYWxp", 
            "VGltZRgUIAEoDFIOTGF0ZXN0Q2FsaVRpbWUSOAoXZHdMYXRlc3RDYWxpU29m", 
            "dFdhcmVWZXIYFSABKA1SF2R3TGF0ZXN0Q2FsaVNvZnRXYXJlVmVyEjYKFmR3", 
            "TGF0ZXN0Q2FsaVRvb2xpbmdWZXIYFiABKA1SFmR3TGF0ZXN0Q2FsaVRvb2xp", 
            "bmdWZXISLgoSYnRMYXRlc3RDYWxpV29ya2VyGBcgASgMUhJidExhdGVzdENh", 
            "bGlXb3JrZXISFAoFZHdDbnAYGCABKA1SBWR3Q25wEhgKB0NucFRpbWUYGSAB", 
            "KAxSB0NucFRpbWUijAEKDlRQcm90b0NobE1hcDgzEhYKBlVuaXRJRBgBIAEo", 
            "DVIGVW5pdElEEhQKBUNobElEGAIgASgNUgVDaGxJRBIYCgdDaGxUeXBlGAMg", 
            "ASgNUgdDaGxUeXBlEhwKCVJlYWxDaGxJRBgEIAEoDVIJUmVhbENobElEEhQK", 
            "BUF1eElEGAUgASgNUgVBdXhJRCKfAQoPVFByb3RvVGVtcEJveDgzEiYKDlRo", 
            "ZXJtb3N0YXRUeXBlGAEgASgNUg5UaGVybW9zdGF0VHlwZRIcCglUZW1wQm94", 
            "SUQYAiABKA1SCVRlbXBCb3hJRBIYCgdGbG9vcklEGAMgASgNUgdGbG9vcklE", 
            "EhYKBlVuaXRJRBgEIAEoDVIGVW5pdElEEhQKBUNobElEGAUgASgNUgVDaGxJ", 
            "RCJdCg1UUHJvdG9QYXJhbDgzEh4KCkluc2VydFRpbWUYASABKA1SCkluc2Vy", 
            "dFRpbWUSFgoGVW5pdElEGAIgASgNUgZVbml0SUQSFAoFQ2hsSUQYAyABKA1S", 
            "BUNobElEIv8CCglEZXZJbmZvODMSFgoGR3VpZE5vGAEgASgMUgZHdWlkTm8S", 
            "IAoLU29mdFZlcnNpb24YAiABKAxSC1NvZnRWZXJzaW9uEhgKB1p3akZ1bmMY", 
            "AyADKA1SB1p3akZ1bmMSMgoHWHdqSW5mbxgEIAMoCzIYLkJUU1BMVVMuVFBy", 
            "b3RvWHdqSW5mbzgzUgdYd2pJbmZvEi8KBkNobE1hcBgFIAMoCzIXLkJUU1BM", 
            "VVMuVFByb3RvQ2hsTWFwODNSBkNobE1hcBIyCgdUZW1wQm94GAYgAygLMhgu", 
            "QlRTUExVUy5UUHJvdG9UZW1wQm94ODNSB1RlbXBCb3gSNAoJUGFyYWxJbmZv", 
            "GAcgAygLMhYuQlRTUExVUy5UUHJvdG9QYXJhbDgzUglQYXJhbEluZm8SHgoK", 
            "RXh0QWRhcHRlchgIIAEoDFIKRXh0QWRhcHRlchIvCgdDaGxNb2RlGAkgAygL", 
            "MhUuQlRTUExVUy5UQ2hsTW9kZUluZm9SB0NobE1vZGViBnByb3RvMw=="));
      // Called by the library once the descriptor has been parsed and its dependency resolved.
      // This delegate is the only place where the static fields above are written.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This has to be the first statement, since the Descriptor property used on the next lines
        // simply returns this field.
        descriptor = root;
        // MessageTypes is indexed in declaration order within the serialized descriptor. Indexes 0
        // to 4 correspond to TProtoXwjInfo83, TProtoChlMap83, TProtoTempBox83, TProtoParal83 and
        // DevInfo83, in that order.
        internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor = Descriptor.MessageTypes[0];
        // Twenty-five names are matched to fields by position. For example, the tenth field gets
        // SampleRate and the twenty-fifth gets CnpTime, so inserting or dropping a name shifts
        // every later pairing.
        internal__static_SELNEVEX_TProtoXwjInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo83, global::SELNEVEX.TProtoXwjInfo83.Builder>(internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor,
                new string[] { "XwjNo", "XwjChannel", "ChlType", "ChgRange", "DChgRange", "CurrRange", "VolRange", "TempRange", "InnerResRange", "SampleRate", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", "Function", "EffectiveUseOf", "DwKbChangeCount", "FirstCaliTime", "LatestCaliTime", "DwLatestCaliSoftWareVer", "DwLatestCaliToolingVer", "BtLatestCaliWorker", "DwCnp", "CnpTime",  });
        // TProtoChlMap83 has five fields, listed in order: UnitID, ChlID, ChlType, RealChlID and
        // AuxID.
        internal__static_SELNEVEX_TProtoChlMap83__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TProtoChlMap83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChlMap83, global::SELNEVEX.TProtoChlMap83.Builder>(internal__static_SELNEVEX_TProtoChlMap83__Descriptor,
                new string[] { "UnitID", "ChlID", "ChlType", "RealChlID", "AuxID",  });
        internal__static_SELNEVEX_TProtoTempBox83__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TProtoTempBox83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTempBox83, global::SELNEVEX.TProtoTempBox83.Builder>(internal__static_SELNEVEX_TProtoTempBox83__Descriptor,
                new string[] { "ThermostatType", "TempBoxID", "FloorID", "UnitID", "ChlID",  });
        // TProtoParal83 has three fields, whose first name is InsertTime.
        internal__static_SELNEVEX_TProtoParal83__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TProtoParal83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoParal83, global::SELNEVEX.TProtoParal83.Builder>(internal__static_SELNEVEX_TProtoParal83__Descriptor,
                new string[] { "InsertTime", "UnitID", "ChlID",  });
        // The final index, 4, belongs to DevInfo83. Its nine names end with ChlMode and must track
        // the message's field order exactly.
        internal__static_SELNEVEX_DevInfo83__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_DevInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo83, global::SELNEVEX.DevInfo83.Builder>(internal__static_SELNEVEX_DevInfo83__Descriptor,
                new string[] { "GuidNo", "SoftVersion", "ZwjFunc", "XwjInfo", "ChlMap", "TempBox", "ParalInfo", "ExtAdapter", "ChlMode",  });
        // The registry holds this file's registrations (none) plus DevModuleInfo's. The library
        // re-reads the descriptor bytes with it so that extension-typed options resolve.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::SELNEVEX.Proto.DevModuleInfo.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array has a single entry. Reading DevModuleInfo.Descriptor initializes that
      // class first, so its descriptor is ready for cross-linking. The entry must match the one
      // dependency named in the serialized bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.Proto.DevModuleInfo.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
