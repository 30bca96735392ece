// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of ThermostatMap.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ThermostatMap {

    #region Extension registration
    /// <summary>
    /// Builds and holds the runtime description of five message types: TThermostatMap,
    /// TExternalDevPlcInfo, TExternalDevMapInfo, TPacketThermostat and TRespThermostat. The static
    /// constructor turns the embedded Base64 text into serialized descriptor bytes and passes them
    /// to the library with an empty dependency list. An assigner callback then stores the file
    /// descriptor, plus one message descriptor and one accessor table per type, in the internal
    /// static fields. Those fields stay null until the static constructor has run. No extensions
    /// are declared, so the registry this method fills stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Assigned in the assigner callback of the static constructor, together with its accessor
    /// table on the next line; null before that.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TThermostatMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TThermostatMap, global::SELNEVEX.TThermostatMap.Builder> internal__static_SELNEVEX_TThermostatMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TExternalDevPlcInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TExternalDevPlcInfo, global::SELNEVEX.TExternalDevPlcInfo.Builder> internal__static_SELNEVEX_TExternalDevPlcInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TExternalDevMapInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TExternalDevMapInfo, global::SELNEVEX.TExternalDevMapInfo.Builder> internal__static_SELNEVEX_TExternalDevMapInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketThermostat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketThermostat, global::SELNEVEX.TPacketThermostat.Builder> internal__static_SELNEVEX_TPacketThermostat__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespThermostat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespThermostat, global::SELNEVEX.TRespThermostat.Builder> internal__static_SELNEVEX_TRespThermostat__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property runs the static constructor first, which is how other classes can make
    /// sure the fields above are filled.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static ThermostatMap() {
      // The decoded bytes are the serialized descriptor. The MessageTypes indexes and the name
      // lists below depend on its contents, so any change to the message definitions means
      // replacing this whole text.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNUaGVybW9zdGF0TWFwLnByb3RvEgdCVFNQTFVTIpIBCg5UVGhlcm1vc3Rh", 
            "dE1hcBIYCgdEZXZUeXBlGAEgASgNUgdEZXZUeXBlEiIKDFRoZXJtb3N0YXRJ", 
            "RBgCIAEoDVIMVGhlcm1vc3RhdElEEhgKB0Zsb29ySUQYAyABKA1SB0Zsb29y", 
            "SUQSEAoDQ2hzGAQgAygNUgNDaHMSFgoGRGV2SURzGAUgAygNUgZEZXZJRHMi", 
            "WQoTVEV4dGVybmFsRGV2UGxjSW5mbxIUCgVJbmRleBgBIAEoDVIFSW5kZXgS", 
            "FAoFTGV2ZWwYAiADKA1SBUxldmVsEhYKBlNpZ25hbBgDIAMoDVIGU2lnbmFs", 
            "Ip0BChNURXh0ZXJuYWxEZXZNYXBJbmZvEhgKB0RldlR5cGUYASABKA1SB0Rl", 
            "dlR5cGUSIgoMVmlydHVhbEF1eElkGAIgASgNUgxWaXJ0dWFsQXV4SWQSEAoD", 
            "Q2hsGAMgASgNUgNDaGwSNgoHUGxjSW5mbxgEIAMoCzIcLkJUU1BMVVMuVEV4", 
            "dGVybmFsRGV2UGxjSW5mb1IHUGxjSW5mbyL/AQoRVFBhY2tldFRoZXJtb3N0", 
            "YXQSHAoJT3BlcmF0aW9uGAEgASgNUglPcGVyYXRpb24SGAoHRGV2VHlwZRgC", 
            "IAEoDVIHRGV2VHlwZRI3CgpUaGVybW9zdGF0GAMgASgLMhcuQlRTUExVUy5U", 
            "VGhlcm1vc3RhdE1hcFIKVGhlcm1vc3RhdBIrCgREZXZzGAQgAygLMhcuQlRT", 
            "UExVUy5UVGhlcm1vc3RhdE1hcFIERGV2cxJMChJFeHRlcm5hbERldk1hcElu", 
            "Zm8YBSADKAsyHC5CVFNQTFVTLlRFeHRlcm5hbERldk1hcEluZm9SEkV4dGVy", 
            "bmFsRGV2TWFwSW5mbyKvAQoPVFJlc3BUaGVybW9zdGF0EhwKCU9wZXJhdGlv", 
            "bhgBIAEoDVIJT3BlcmF0aW9uEhgKB0RldlR5cGUYAiABKA1SB0RldlR5cGUS", 
            "NwoKVGhlcm1vc3RhdBgDIAEoCzIXLkJUU1BMVVMuVFRoZXJtb3N0YXRNYXBS", 
            "ClRoZXJtb3N0YXQSKwoERGV2cxgEIAMoCzIXLkJUU1BMVVMuVFRoZXJtb3N0", 
            "YXRNYXBSBERldnMqpQEKElRUaGVybW9zdGF0TWFwVHlwZRISCg50dG10VGhl", 
            "cm1vc3RhdBAAEhMKD3R0bXRUYXRlckNvb2xlchABEhYKEnR0bXRQcmVzc3Vy", 
            "ZVNlbnNvchACEhMKD3R0bXRIZWlnaHRHYXVnZRADEhAKDHR0bW1UZW1wTW9k", 
            "ZRAEEhYKEnR0bXRFeHREZXZUcmFuc2ZlchAFEg8KC3R0bXRBdXRvUGxjEAZi", 
            "BnByb3RvMw=="));
      // Called by the library once the descriptor is built. It stores the root first because the
      // following lines reach the message types through the Descriptor property.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes follows the order in which the messages appear in the descriptor data, so
        // indexes 0 to 4 must keep matching the class named on each accessor table.
        internal__static_SELNEVEX_TThermostatMap__Descriptor = Descriptor.MessageTypes[0];
        // Each name pairs by position with a field of this message's descriptor, so the list must
        // keep field order: five names for the five fields here.
        internal__static_SELNEVEX_TThermostatMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TThermostatMap, global::SELNEVEX.TThermostatMap.Builder>(internal__static_SELNEVEX_TThermostatMap__Descriptor,
                new string[] { "DevType", "ThermostatID", "FloorID", "Chs", "DevIDs",  });
        internal__static_SELNEVEX_TExternalDevPlcInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TExternalDevPlcInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TExternalDevPlcInfo, global::SELNEVEX.TExternalDevPlcInfo.Builder>(internal__static_SELNEVEX_TExternalDevPlcInfo__Descriptor,
                new string[] { "Index", "Level", "Signal",  });
        internal__static_SELNEVEX_TExternalDevMapInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TExternalDevMapInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TExternalDevMapInfo, global::SELNEVEX.TExternalDevMapInfo.Builder>(internal__static_SELNEVEX_TExternalDevMapInfo__Descriptor,
                new string[] { "DevType", "VirtualAuxId", "Chl", "PlcInfo",  });
        internal__static_SELNEVEX_TPacketThermostat__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TPacketThermostat__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketThermostat, global::SELNEVEX.TPacketThermostat.Builder>(internal__static_SELNEVEX_TPacketThermostat__Descriptor,
                new string[] { "Operation", "DevType", "Thermostat", "Devs", "ExternalDevMapInfo",  });
        internal__static_SELNEVEX_TRespThermostat__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_TRespThermostat__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespThermostat, global::SELNEVEX.TRespThermostat.Builder>(internal__static_SELNEVEX_TRespThermostat__Descriptor,
                new string[] { "Operation", "DevType", "Thermostat", "Devs",  });
        // The returned registry is meant to carry this file's extensions; since
        // RegisterAllExtensions adds nothing, it holds none.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array lists the descriptor files this one depends on.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
