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
    /// <summary>
    /// The body is empty, so the registry is left unchanged. The assigner still calls it together
    /// with the RegisterAllExtensions methods of all three dependency classes.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message below has a descriptor and accessor-table pair. All stay null until the
    /// assigner inside the static constructor sets them, in the same order in which they are
    /// declared here.
    /// </summary>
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
    /// <summary>
    /// The global:: prefix is needed because, inside SELNEVEX.Proto, an unqualified DevInfo would
    /// resolve to this static class rather than the SELNEVEX.DevInfo message and its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo, global::SELNEVEX.DevInfo.Builder> internal__static_SELNEVEX_DevInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Any read triggers the static constructor, so by the time this returns, the descriptor field
    /// has been set by the assigner. A failed constructor makes every later read throw
    /// TypeInitializationException.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per type initialization. It turns the embedded bytes into a FileDescriptor linked
    /// against three other descriptor holders, then fills the static fields through the assigner
    /// delegate.
    /// </summary>
    static DevInfo() {
      // The concatenated text is decoded as one Base64 value; the chunk boundaries are arbitrary.
      // Malformed text throws FormatException, which reaches callers wrapped in
      // TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1EZXZJbmZvLnByb3RvEgdCVFNQTFVTGg5EYXRhVHlwZS5wcm90bxoTVGhl", 
            "cm1vc3RhdE1hcC5wcm90bxoTRGV2TW9kdWxlSW5mby5wcm90byJYCghUQXV4", 
            "RGF0YRIuCghEYXRhVHlwZRgBIAEoDjISLkJUU1BMVVMuVERhdGFUeXBlUghE", 
            "YXRhVHlwZRIcCglUeXBlQ291bnQYAiABKA1SCVR5cGVDb3VudCK6AwoNVFBy", 
            "b3RvWHdqSW5mbxIUCgVYd2pObxgBIAEoDVIFWHdqTm8SHgoKWHdqQ2hhbm5l", 
            "bBgCIAEoDVIKWHdqQ2hhbm5lbBIwCgdYd2pUeXBlGAMgASgOMhYuQlRTUExV", 
            "Uy5UUHJvdG9YV0pUeXBlUgdYd2pUeXBlEi0KCERhdGFUeXBlGAQgAygLMhEu", 
            "QlRTUExVUy5UQXV4RGF0YVIIRGF0YVR5cGUSIAoLQ2hnQ3VyUmFuZ2UYBSAD", 
            "KAJSC0NoZ0N1clJhbmdlEiIKDERjaGdDdXJSYW5nZRgGIAMoAlIMRGNoZ0N1", 
            "clJhbmdlEhoKCFZvbFJhbmdlGAcgASgCUghWb2xSYW5nZRIWCgZHdWlkTm8Y", 
            "CCABKAxSBkd1aWRObxIaCghHdWlkVGltZRgJIAEoDFIIR3VpZFRpbWUSHAoJ", 
            "RmFjdG9yeVNOGAogASgMUglGYWN0b3J5U04SIAoLRmFjdG9yeVRpbWUYCyAB", 
            "KAxSC0ZhY3RvcnlUaW1lEiAKC1NvZnRWZXJzaW9uGAwgASgMUgtTb2Z0VmVy", 
            "c2lvbhIaCghMYW5ndWFnZRgNIAEoDVIITGFuZ3VhZ2UiiwEKB1RBdXhDaGwS", 
            "GgoIQXV4Q2hsSUQYASABKA1SCEF1eENobElEEi4KCERhdGFUeXBlGAIgASgO", 
            "MhIuQlRTUExVUy5URGF0YVR5cGVSCERhdGFUeXBlEhYKBlR5cGVJRBgDIAEo", 
            "DVIGVHlwZUlEEhwKCVR5cGVJbmRleBgEIAEoDVIJVHlwZUluZGV4IlQKClRB", 
            "dXhDaGxNYXASHAoJTWFpbkNobElEGAEgASgNUglNYWluQ2hsSUQSKAoGQXV4", 
            "Q2hsGAIgAygLMhAuQlRTUExVUy5UQXV4Q2hsUgZBdXhDaGwiRgoMVFBhcmFs", 
            "bGVsTWFwEhYKBk1haW5DaBgBIAEoDVIGTWFpbkNoEh4KClBhcmFsbGVsQ2gY", 
            "AiADKA1SClBhcmFsbGVsQ2gijgEKEFRQcm90b0V4dEFkYXB0ZXISIAoLQWRh", 
            "cHRlclR5cGUYASABKA1SC0FkYXB0ZXJUeXBlEiIKDEFkYXB0ZXJad2pJUBgC", 
            "IAEoDFIMQWRhcHRlclp3aklQEjQKFUFkYXB0ZXJDb25maWdGaWxlR1VJRBgD", 
            "IAEoDFIVQWRhcHRlckNvbmZpZ0ZpbGVHVUlEIlwKFlRQcm90b0V4dERldkNv", 
            "bmZpZ0luZm8SQgoNRXh0RGV2TWFwSW5mbxgBIAMoCzIcLkJUU1BMVVMuVEV4", 
            "dGVybmFsRGV2TWFwSW5mb1INRXh0RGV2TWFwSW5mbyKdBQoHRGV2SW5mbxIW", 
            "CgZHdWlkTm8YASABKAxSBkd1aWRObxIgCgtTb2Z0VmVyc2lvbhgCIAEoDFIL", 
            "U29mdFZlcnNpb24SGAoHWndqRnVuYxgDIAMoDVIHWndqRnVuYxIwCgdYd2pJ", 
            "bmZvGAQgAygLMhYuQlRTUExVUy5UUHJvdG9Yd2pJbmZvUgdYd2pJbmZvEjEK", 
            "CUF1eENobE1hcBgFIAMoCzITLkJUU1BMVVMuVEF1eENobE1hcFIJQXV4Q2hs", 
            "TWFwEjEKCFBhcmFsbGVsGAYgAygLMhUuQlRTUExVUy5UUGFyYWxsZWxNYXBS", 
            "CFBhcmFsbGVsEjcKClRoZXJtb3N0YXQYByADKAsyFy5CVFNQTFVTLlRUaGVy", 
            "bW9zdGF0TWFwUgpUaGVybW9zdGF0EjkKC0V4dGVybmFsRGV2GAggAygLMhcu", 
            "QlRTUExVUy5UVGhlcm1vc3RhdE1hcFILRXh0ZXJuYWxEZXYSOQoKRXh0QWRh", 
            "cHRlchgJIAMoCzIZLkJUU1BMVVMuVFByb3RvRXh0QWRhcHRlclIKRXh0QWRh", 
            "cHRlchJLChBFeHREZXZDb25maWdJbmZvGAogASgLMh8uQlRTUExVUy5UUHJv", 
            "dG9FeHREZXZDb25maWdJbmZvUhBFeHREZXZDb25maWdJbmZvEjoKDFNNQnVz", 
            "WHdqSW5mbxgLIAMoCzIWLkJUU1BMVVMuVFNNQnVzWHdqSW5mb1IMU01CdXNY", 
            "d2pJbmZvEj0KDUdVSU1vZHVsZUluZm8YDCADKAsyFy5CVFNQTFVTLlRHVUlN", 
            "b2R1bGVJbmZvUg1HVUlNb2R1bGVJbmZvEi8KB0NobE1vZGUYDSADKAsyFS5C", 
            "VFNQTFVTLlRDaGxNb2RlSW5mb1IHQ2hsTW9kZSoqCg1UUHJvdG9YV0pUeXBl", 
            "EgsKB2tOb3JtYWwQABIMCghrQ2FpbEJnchABYgZwcm90bzM="));
      // The library invokes this delegate after parsing and cross-linking the descriptor. Every
      // field assignment in this class therefore happens inside it, after the dependencies have
      // been resolved.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Setting this field first matters because the following lookups go through the Descriptor
        // property. That property returns this field, so it would still be null if this step came
        // later.
        descriptor = root;
        // The indexes 0 through 7 follow the message order stored in the serialized descriptor.
        // For example, index 0 is TAuxData and index 7 is DevInfo, so reordering these assignments
        // without matching that order would bind the wrong descriptors.
        internal__static_SELNEVEX_TAuxData__Descriptor = Descriptor.MessageTypes[0];
        // The names map to fields by position: the first field becomes DataType and the second
        // becomes TypeCount. Both count and order must match the message's field list.
        internal__static_SELNEVEX_TAuxData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxData, global::SELNEVEX.TAuxData.Builder>(internal__static_SELNEVEX_TAuxData__Descriptor,
                new string[] { "DataType", "TypeCount",  });
        internal__static_SELNEVEX_TProtoXwjInfo__Descriptor = Descriptor.MessageTypes[1];
        // This is the longest list in the class, with thirteen entries from XwjNo to Language. A
        // missing or shifted name pairs the remaining fields with the wrong properties.
        internal__static_SELNEVEX_TProtoXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoXwjInfo, global::SELNEVEX.TProtoXwjInfo.Builder>(internal__static_SELNEVEX_TProtoXwjInfo__Descriptor,
                new string[] { "XwjNo", "XwjChannel", "XwjType", "DataType", "ChgCurRange", "DchgCurRange", "VolRange", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", "Language",  });
        internal__static_SELNEVEX_TAuxChl__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TAuxChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TAuxChl, global::SELNEVEX.TAuxChl.Builder>(internal__static_SELNEVEX_TAuxChl__Descriptor,
                new string[] { "AuxChlID", "DataType", "TypeID", "TypeIndex",  });
        // AuxChlMap has two fields: MainChlID first, then AuxChl.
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
        // This message has a single field, so its name array holds just ExtDevMapInfo.
        internal__static_SELNEVEX_TProtoExtDevConfigInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_TProtoExtDevConfigInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoExtDevConfigInfo, global::SELNEVEX.TProtoExtDevConfigInfo.Builder>(internal__static_SELNEVEX_TProtoExtDevConfigInfo__Descriptor,
                new string[] { "ExtDevMapInfo",  });
        // The last message type, at index 7, is SELNEVEX.DevInfo. Its thirteen names run from
        // GuidNo to ChlMode in field order.
        internal__static_SELNEVEX_DevInfo__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_DevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DevInfo, global::SELNEVEX.DevInfo.Builder>(internal__static_SELNEVEX_DevInfo__Descriptor,
                new string[] { "GuidNo", "SoftVersion", "ZwjFunc", "XwjInfo", "AuxChlMap", "Parallel", "Thermostat", "ExternalDev", "ExtAdapter", "ExtDevConfigInfo", "SMBusXwjInfo", "GUIModuleInfo", "ChlMode",  });
        // A fresh registry is built on each call and is then filled by this class and the three
        // dependency classes in turn. The library uses the result to re-read the descriptor bytes.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::SELNEVEX.DataType.RegisterAllExtensions(registry);
        global::SELNEVEX.ThermostatMap.RegisterAllExtensions(registry);
        global::SELNEVEX.Proto.DevModuleInfo.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor before
      // this call proceeds. The three entries must stay in the dependency order recorded in the
      // serialized bytes. SELNEVEX.DataType and SELNEVEX.ThermostatMap live in a different
      // namespace from SELNEVEX.Proto.DevModuleInfo, which is why each is fully qualified.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.DataType.Descriptor, 
          global::SELNEVEX.ThermostatMap.Descriptor, 
          global::SELNEVEX.Proto.DevModuleInfo.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
