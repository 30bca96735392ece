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
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo83, global::SELNEVEX.TProtoXwjInfo83.Builder> internal__static_SELNEVEX_TProtoXwjInfo83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoChlMap83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChlMap83, global::SELNEVEX.TProtoChlMap83.Builder> internal__static_SELNEVEX_TProtoChlMap83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoTempBox83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTempBox83, global::SELNEVEX.TProtoTempBox83.Builder> internal__static_SELNEVEX_TProtoTempBox83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoParal83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoParal83, global::SELNEVEX.TProtoParal83.Builder> internal__static_SELNEVEX_TProtoParal83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_DevInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo83, global::SELNEVEX.DevInfo83.Builder> internal__static_SELNEVEX_DevInfo83__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static DevInfo83() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9EZXZJbmZvODMucHJvdG8SB0JUU1BMVVMi3QYKD1RQcm90b1h3akluZm84", 
            "MxIUCgVYd2pObxgBIAEoDVIFWHdqTm8SHgoKWHdqQ2hhbm5lbBgCIAEoDVIK", 
            "WHdqQ2hhbm5lbBIYCgdDaGxUeXBlGAMgASgNUgdDaGxUeXBlEhoKCENoZ1Jh", 
            "bmdlGAQgASgCUghDaGdSYW5nZRIcCglEQ2hnUmFuZ2UYBSABKAJSCURDaGdS", 
            "YW5nZRIcCglDdXJyUmFuZ2UYBiADKAJSCUN1cnJSYW5nZRIaCghWb2xSYW5n", 
            "ZRgHIAEoAlIIVm9sUmFuZ2USHAoJVGVtcFJhbmdlGAggASgCUglUZW1wUmFu", 
            "Z2USJAoNSW5uZXJSZXNSYW5nZRgJIAEoAlINSW5uZXJSZXNSYW5nZRIeCgpT", 
            "YW1wbGVSYXRlGAogASgNUgpTYW1wbGVSYXRlEhYKBkd1aWRObxgLIAEoDFIG", 
            "R3VpZE5vEhoKCEd1aWRUaW1lGAwgASgMUghHdWlkVGltZRIcCglGYWN0b3J5", 
            "U04YDSABKAxSCUZhY3RvcnlTThIgCgtGYWN0b3J5VGltZRgOIAEoDFILRmFj", 
            "dG9yeVRpbWUSIAoLU29mdFZlcnNpb24YDyABKAxSC1NvZnRWZXJzaW9uEhoK", 
            "CEZ1bmN0aW9uGBAgASgNUghGdW5jdGlvbhImCg5FZmZlY3RpdmVVc2VPZhgR", 
            "IAEoDFIORWZmZWN0aXZlVXNlT2YSKAoPZHdLYkNoYW5nZUNvdW50GBIgASgN", 
            "Ug9kd0tiQ2hhbmdlQ291bnQSJAoNRmlyc3RDYWxpVGltZRgTIAEoDFINRmly", 
            "c3RDYWxpVGltZRImCg5MYXRlc3RDYWxpVGltZRgUIAEoDFIOTGF0ZXN0Q2Fs", 
            "aVRpbWUSOAoXZHdMYXRlc3RDYWxpU29mdFdhcmVWZXIYFSABKA1SF2R3TGF0", 
            "ZXN0Q2FsaVNvZnRXYXJlVmVyEjYKFmR3TGF0ZXN0Q2FsaVRvb2xpbmdWZXIY", 
            "FiABKA1SFmR3TGF0ZXN0Q2FsaVRvb2xpbmdWZXISLgoSYnRMYXRlc3RDYWxp", 
            "V29ya2VyGBcgASgMUhJidExhdGVzdENhbGlXb3JrZXISFAoFZHdDbnAYGCAB", 
            "KA1SBWR3Q25wEhgKB0NucFRpbWUYGSABKAxSB0NucFRpbWUijAEKDlRQcm90", 
            "b0NobE1hcDgzEhYKBlVuaXRJRBgBIAEoDVIGVW5pdElEEhQKBUNobElEGAIg", 
            "ASgNUgVDaGxJRBIYCgdDaGxUeXBlGAMgASgNUgdDaGxUeXBlEhwKCVJlYWxD", 
            "aGxJRBgEIAEoDVIJUmVhbENobElEEhQKBUF1eElEGAUgASgNUgVBdXhJRCKf", 
            "AQoPVFByb3RvVGVtcEJveDgzEiYKDlRoZXJtb3N0YXRUeXBlGAEgASgNUg5U", 
            "aGVybW9zdGF0VHlwZRIcCglUZW1wQm94SUQYAiABKA1SCVRlbXBCb3hJRBIY", 
            "CgdGbG9vcklEGAMgASgNUgdGbG9vcklEEhYKBlVuaXRJRBgEIAEoDVIGVW5p", 
            "dElEEhQKBUNobElEGAUgASgNUgVDaGxJRCJdCg1UUHJvdG9QYXJhbDgzEh4K", 
            "Ckluc2VydFRpbWUYASABKA1SCkluc2VydFRpbWUSFgoGVW5pdElEGAIgASgN", 
            "UgZVbml0SUQSFAoFQ2hsSUQYAyABKA1SBUNobElEIs4CCglEZXZJbmZvODMS", 
            "FgoGR3VpZE5vGAEgASgMUgZHdWlkTm8SIAoLU29mdFZlcnNpb24YAiABKAxS", 
            "C1NvZnRWZXJzaW9uEhgKB1p3akZ1bmMYAyADKA1SB1p3akZ1bmMSMgoHWHdq", 
            "SW5mbxgEIAMoCzIYLkJUU1BMVVMuVFByb3RvWHdqSW5mbzgzUgdYd2pJbmZv", 
            "Ei8KBkNobE1hcBgFIAMoCzIXLkJUU1BMVVMuVFByb3RvQ2hsTWFwODNSBkNo", 
            "bE1hcBIyCgdUZW1wQm94GAYgAygLMhguQlRTUExVUy5UUHJvdG9UZW1wQm94", 
            "ODNSB1RlbXBCb3gSNAoJUGFyYWxJbmZvGAcgAygLMhYuQlRTUExVUy5UUHJv", 
            "dG9QYXJhbDgzUglQYXJhbEluZm8SHgoKRXh0QWRhcHRlchgIIAEoDFIKRXh0", 
            "QWRhcHRlcmIGcHJvdG8z"));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor = Descriptor.MessageTypes[0];
        internal__static_SELNEVEX_TProtoXwjInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo83, global::SELNEVEX.TProtoXwjInfo83.Builder>(internal__static_SELNEVEX_TProtoXwjInfo83__Descriptor,
                new string[] { "XwjNo", "XwjChannel", "ChlType", "ChgRange", "DChgRange", "CurrRange", "VolRange", "TempRange", "InnerResRange", "SampleRate", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", "Function", "EffectiveUseOf", "DwKbChangeCount", "FirstCaliTime", "LatestCaliTime", "DwLatestCaliSoftWareVer", "DwLatestCaliToolingVer", "BtLatestCaliWorker", "DwCnp", "CnpTime",  });
        internal__static_SELNEVEX_TProtoChlMap83__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TProtoChlMap83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoChlMap83, global::SELNEVEX.TProtoChlMap83.Builder>(internal__static_SELNEVEX_TProtoChlMap83__Descriptor,
                new string[] { "UnitID", "ChlID", "ChlType", "RealChlID", "AuxID",  });
        internal__static_SELNEVEX_TProtoTempBox83__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TProtoTempBox83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTempBox83, global::SELNEVEX.TProtoTempBox83.Builder>(internal__static_SELNEVEX_TProtoTempBox83__Descriptor,
                new string[] { "ThermostatType", "TempBoxID", "FloorID", "UnitID", "ChlID",  });
        internal__static_SELNEVEX_TProtoParal83__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TProtoParal83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoParal83, global::SELNEVEX.TProtoParal83.Builder>(internal__static_SELNEVEX_TProtoParal83__Descriptor,
                new string[] { "InsertTime", "UnitID", "ChlID",  });
        internal__static_SELNEVEX_DevInfo83__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_DevInfo83__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo83, global::SELNEVEX.DevInfo83.Builder>(internal__static_SELNEVEX_DevInfo83__Descriptor,
                new string[] { "GuidNo", "SoftVersion", "ZwjFunc", "XwjInfo", "ChlMap", "TempBox", "ParalInfo", "ExtAdapter",  });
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
