// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of DevInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX.Proto {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DevInfo {

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TAuxData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxData, global::SELNEVEX.TAuxData.Builder> internal__static_SELNEVEX_TAuxData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo, global::SELNEVEX.TProtoXwjInfo.Builder> internal__static_SELNEVEX_TProtoXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TAuxChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxChl, global::SELNEVEX.TAuxChl.Builder> internal__static_SELNEVEX_TAuxChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TAuxChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxChlMap, global::SELNEVEX.TAuxChlMap.Builder> internal__static_SELNEVEX_TAuxChlMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TParallelMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TParallelMap, global::SELNEVEX.TParallelMap.Builder> internal__static_SELNEVEX_TParallelMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtAdapter__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtAdapter, global::SELNEVEX.TProtoExtAdapter.Builder> internal__static_SELNEVEX_TProtoExtAdapter__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoExtDevConfigInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevConfigInfo, global::SELNEVEX.TProtoExtDevConfigInfo.Builder> internal__static_SELNEVEX_TProtoExtDevConfigInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_DevInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo, global::SELNEVEX.DevInfo.Builder> internal__static_SELNEVEX_DevInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static DevInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1EZXZJbmZvLnByb3RvEgdCVFNQTFVTGg5EYXRhVHlwZS5wcm90bxoTVGhl", 
            "cm1vc3RhdE1hcC5wcm90byJYCghUQXV4RGF0YRIuCghEYXRhVHlwZRgBIAEo", 
            "DjISLkJUU1BMVVMuVERhdGFUeXBlUghEYXRhVHlwZRIcCglUeXBlQ291bnQY", 
            "AiABKA1SCVR5cGVDb3VudCK6AwoNVFByb3RvWHdqSW5mbxIUCgVYd2pObxgB", 
            "IAEoDVIFWHdqTm8SHgoKWHdqQ2hhbm5lbBgCIAEoDVIKWHdqQ2hhbm5lbBIw", 
            "CgdYd2pUeXBlGAMgASgOMhYuQlRTUExVUy5UUHJvdG9YV0pUeXBlUgdYd2pU", 
            "eXBlEi0KCERhdGFUeXBlGAQgAygLMhEuQlRTUExVUy5UQXV4RGF0YVIIRGF0", 
            "YVR5cGUSIAoLQ2hnQ3VyUmFuZ2UYBSADKAJSC0NoZ0N1clJhbmdlEiIKDERj", 
            "aGdDdXJSYW5nZRgGIAMoAlIMRGNoZ0N1clJhbmdlEhoKCFZvbFJhbmdlGAcg", 
            "ASgCUghWb2xSYW5nZRIWCgZHdWlkTm8YCCABKAxSBkd1aWRObxIaCghHdWlk", 
            "VGltZRgJIAEoDFIIR3VpZFRpbWUSHAoJRmFjdG9yeVNOGAogASgMUglGYWN0", 
            "b3J5U04SIAoLRmFjdG9yeVRpbWUYCyABKAxSC0ZhY3RvcnlUaW1lEiAKC1Nv", 
            "ZnRWZXJzaW9uGAwgASgMUgtTb2Z0VmVyc2lvbhIaCghMYW5ndWFnZRgNIAEo", 
            "DVIITGFuZ3VhZ2UiiwEKB1RBdXhDaGwSGgoIQXV4Q2hsSUQYASABKA1SCEF1", 
            "eENobElEEi4KCERhdGFUeXBlGAIgASgOMhIuQlRTUExVUy5URGF0YVR5cGVS", 
            "CERhdGFUeXBlEhYKBlR5cGVJRBgDIAEoDVIGVHlwZUlEEhwKCVR5cGVJbmRl", 
            "eBgEIAEoDVIJVHlwZUluZGV4IlQKClRBdXhDaGxNYXASHAoJTWFpbkNobElE", 
            "GAEgASgNUglNYWluQ2hsSUQSKAoGQXV4Q2hsGAIgAygLMhAuQlRTUExVUy5U", 
            "QXV4Q2hsUgZBdXhDaGwiRgoMVFBhcmFsbGVsTWFwEhYKBk1haW5DaBgBIAEo", 
            "DVIGTWFpbkNoEh4KClBhcmFsbGVsQ2gYAiADKA1SClBhcmFsbGVsQ2gijgEK", 
            "EFRQcm90b0V4dEFkYXB0ZXISIAoLQWRhcHRlclR5cGUYASABKA1SC0FkYXB0", 
            "ZXJUeXBlEiIKDEFkYXB0ZXJad2pJUBgCIAEoDFIMQWRhcHRlclp3aklQEjQK", 
            "FUFkYXB0ZXJDb25maWdGaWxlR1VJRBgDIAEoDFIVQWRhcHRlckNvbmZpZ0Zp", 
            "bGVHVUlEIlwKFlRQcm90b0V4dERldkNvbmZpZ0luZm8SQgoNRXh0RGV2TWFw", 
            "SW5mbxgBIAMoCzIcLkJUU1BMVVMuVEV4dGVybmFsRGV2TWFwSW5mb1INRXh0", 
            "RGV2TWFwSW5mbyLxAwoHRGV2SW5mbxIWCgZHdWlkTm8YASABKAxSBkd1aWRO", 
            "bxIgCgtTb2Z0VmVyc2lvbhgCIAEoDFILU29mdFZlcnNpb24SGAoHWndqRnVu", 
            "YxgDIAMoDVIHWndqRnVuYxIwCgdYd2pJbmZvGAQgAygLMhYuQlRTUExVUy5U", 
            "UHJvdG9Yd2pJbmZvUgdYd2pJbmZvEjEKCUF1eENobE1hcBgFIAMoCzITLkJU", 
            "U1BMVVMuVEF1eENobE1hcFIJQXV4Q2hsTWFwEjEKCFBhcmFsbGVsGAYgAygL", 
            "MhUuQlRTUExVUy5UUGFyYWxsZWxNYXBSCFBhcmFsbGVsEjcKClRoZXJtb3N0", 
            "YXQYByADKAsyFy5CVFNQTFVTLlRUaGVybW9zdGF0TWFwUgpUaGVybW9zdGF0", 
            "EjkKC0V4dGVybmFsRGV2GAggAygLMhcuQlRTUExVUy5UVGhlcm1vc3RhdE1h", 
            "cFILRXh0ZXJuYWxEZXYSOQoKRXh0QWRhcHRlchgJIAMoCzIZLkJUU1BMVVMu", 
            "VFByb3RvRXh0QWRhcHRlclIKRXh0QWRhcHRlchJLChBFeHREZXZDb25maWdJ", 
            "bmZvGAogASgLMh8uQlRTUExVUy5UUHJvdG9FeHREZXZDb25maWdJbmZvUhBF", 
            "eHREZXZDb25maWdJbmZvKioKDVRQcm90b1hXSlR5cGUSCwoHa05vcm1hbBAA", 
            "EgwKCGtDYWlsQmdyEAFiBnByb3RvMw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_SELNEVEX_TAuxData__Descriptor = Descriptor.MessageTypes[0];
        internal__static_SELNEVEX_TAuxData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxData, global::SELNEVEX.TAuxData.Builder>(internal__static_SELNEVEX_TAuxData__Descriptor,
                new string[] { "DataType", "TypeCount",  });
        internal__static_SELNEVEX_TProtoXwjInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TProtoXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo, global::SELNEVEX.TProtoXwjInfo.Builder>(internal__static_SELNEVEX_TProtoXwjInfo__Descriptor,
                new string[] { "XwjNo", "XwjChannel", "XwjType", "DataType", "ChgCurRange", "DchgCurRange", "VolRange", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", "Language",  });
        internal__static_SELNEVEX_TAuxChl__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TAuxChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxChl, global::SELNEVEX.TAuxChl.Builder>(internal__static_SELNEVEX_TAuxChl__Descriptor,
                new string[] { "AuxChlID", "DataType", "TypeID", "TypeIndex",  });
        internal__static_SELNEVEX_TAuxChlMap__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TAuxChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxChlMap, global::SELNEVEX.TAuxChlMap.Builder>(internal__static_SELNEVEX_TAuxChlMap__Descriptor,
                new string[] { "MainChlID", "AuxChl",  });
        internal__static_SELNEVEX_TParallelMap__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_TParallelMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TParallelMap, global::SELNEVEX.TParallelMap.Builder>(internal__static_SELNEVEX_TParallelMap__Descriptor,
                new string[] { "MainCh", "ParallelCh",  });
        internal__static_SELNEVEX_TProtoExtAdapter__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_TProtoExtAdapter__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtAdapter, global::SELNEVEX.TProtoExtAdapter.Builder>(internal__static_SELNEVEX_TProtoExtAdapter__Descriptor,
                new string[] { "AdapterType", "AdapterZwjIP", "AdapterConfigFileGUID",  });
        internal__static_SELNEVEX_TProtoExtDevConfigInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_TProtoExtDevConfigInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevConfigInfo, global::SELNEVEX.TProtoExtDevConfigInfo.Builder>(internal__static_SELNEVEX_TProtoExtDevConfigInfo__Descriptor,
                new string[] { "ExtDevMapInfo",  });
        internal__static_SELNEVEX_DevInfo__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_DevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo, global::SELNEVEX.DevInfo.Builder>(internal__static_SELNEVEX_DevInfo__Descriptor,
                new string[] { "GuidNo", "SoftVersion", "ZwjFunc", "XwjInfo", "AuxChlMap", "Parallel", "Thermostat", "ExternalDev", "ExtAdapter", "ExtDevConfigInfo",  });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::SELNEVEX.DataType.RegisterAllExtensions(registry);
        global::SELNEVEX.ThermostatMap.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.DataType.Descriptor, 
          global::SELNEVEX.ThermostatMap.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
