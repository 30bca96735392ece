// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of RtData.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class RtData {

    #region Extension registration
    /// <summary>
    /// Registers no extensions of its own. The assigner below calls it together with the StepType
    /// and DataType registrations.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// There are eight descriptor and accessor-table pairs, one per message type, and all are null
    /// until the assigner runs. The message classes read them the same way SmbusItem reads the
    /// DbcBase pair.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoMainRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMainRt, global::SELNEVEX.TProtoMainRt.Builder> internal__static_SELNEVEX_TProtoMainRt__FieldAccessorTable;
    /// <summary>
    /// This is the pair for the auxiliary record. Its accessor table below lists four names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAuxRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAuxRt, global::SELNEVEX.TProtoAuxRt.Builder> internal__static_SELNEVEX_TProtoAuxRt__FieldAccessorTable;
    /// <summary>
    /// This is the pair for the Dbc record, which has two accessor names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoDbcRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDbcRt, global::SELNEVEX.TProtoDbcRt.Builder> internal__static_SELNEVEX_TProtoDbcRt__FieldAccessorTable;
    /// <summary>
    /// This is the pair for one channel's record. Its accessor names refer to a main record plus
    /// auxiliary, Dbc and SMBus parts.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoOneRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoOneRt, global::SELNEVEX.TProtoOneRt.Builder> internal__static_SELNEVEX_TProtoOneRt__FieldAccessorTable;
    /// <summary>
    /// This is the pair for the whole-machine record, which has two accessor names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoWholeMachineRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoWholeMachineRt, global::SELNEVEX.TProtoWholeMachineRt.Builder> internal__static_SELNEVEX_TProtoWholeMachineRt__FieldAccessorTable;
    /// <summary>
    /// This is the pair for the disk record. TProtoZwjSysInfo lists DiskInfo among its own names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoDiskInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDiskInfo, global::SELNEVEX.TProtoDiskInfo.Builder> internal__static_SELNEVEX_TProtoDiskInfo__FieldAccessorTable;
    /// <summary>
    /// This is the pair for the system-info record. Its five accessor names include DiskInfo and
    /// BatteryStatus.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoZwjSysInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoZwjSysInfo, global::SELNEVEX.TProtoZwjSysInfo.Builder> internal__static_SELNEVEX_TProtoZwjSysInfo__FieldAccessorTable;
    /// <summary>
    /// This is the pair for the top-level packet. Its accessor names combine the per-channel
    /// records, the whole-machine record and the system info.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketRtData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRtData, global::SELNEVEX.TPacketRtData.Builder> internal__static_SELNEVEX_TPacketRtData__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Set inside the assigner during the static constructor. By the time this returns, the
    /// StepType and DataType descriptors have already been built because they are passed in as
    /// dependencies.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Builds this file's descriptor at type initialization. It reads StepType.Descriptor and
    /// DataType.Descriptor, so those two classes are initialized before this descriptor is
    /// assembled.
    /// </summary>
    static RtData() {
      // Joins the Base64 pieces and decodes them into the serialized file descriptor. The field
      // numbers and types inside it must agree with the message classes that use these accessor
      // tables.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxSdERhdGEucHJvdG8SB0JUU1BMVVMaDlN0ZXBUeXBlLnByb3RvGg5EYXRh", 
            "VHlwZS5wcm90byLKBgoMVFByb3RvTWFpblJ0EhoKCENoU3RhdHVzGAEgASgN", 
            "UghDaFN0YXR1cxIuCghTdGVwVHlwZRgCIAEoDjISLkJUU1BMVVMuVFN0ZXBU", 
            "eXBlUghTdGVwVHlwZRIWCgZTdGVwTm8YAyADKA1SBlN0ZXBObxIYCgdDeWNs", 
            "ZU5vGAQgASgNUgdDeWNsZU5vEiAKC1N0ZXBSdW5UaW1lGAUgASgEUgtTdGVw", 
            "UnVuVGltZRIiCgxUb3RvbFJ1blRpbWUYBiABKARSDFRvdG9sUnVuVGltZRIY", 
            "CgdWb2x0YWdlGAcgASgCUgdWb2x0YWdlEhgKB0N1cnJlbnQYCCABKAJSB0N1", 
            "cnJlbnQSFgoGQ2hnQ2FwGAkgASgCUgZDaGdDYXASGAoHRGNoZ0NhcBgKIAEo", 
            "AlIHRGNoZ0NhcBIcCglDaGdFbmVyZ3kYCyABKAJSCUNoZ0VuZXJneRIgCgtE", 
            "Y2hnRUVuZXJneRgMIAEoAlILRGNoZ0VFbmVyZ3kSGgoIQ3VyUmFuZ2UYDSAB", 
            "KA1SCEN1clJhbmdlEhgKB0xvZ0luZm8YDiABKA1SB0xvZ0luZm8SGgoITG9n", 
            "VmFsdWUYDyADKAJSCExvZ1ZhbHVlEiQKDVJlc2VydmVTdGVwTm8YECABKAVS", 
            "DVJlc2VydmVTdGVwTm8SIgoMUmVzZXJ2ZUN5Y2xlGBEgASgNUgxSZXNlcnZl", 
            "Q3ljbGUSIAoLUmVzZXJ2ZVR5cGUYEiABKAVSC1Jlc2VydmVUeXBlEiAKC1Jl", 
            "c2VydmVUaW1lGBMgASgBUgtSZXNlcnZlVGltZRImCg5SZXNlcnZlVGltZU91", 
            "dBgUIAEoBVIOUmVzZXJ2ZVRpbWVPdXQSKAoPVm9pY2VMaWdodFN0YXRlGBUg", 
            "ASgFUg9Wb2ljZUxpZ2h0U3RhdGUSIgoMRm9yYmlkUmVzdW1lGBYgASgNUgxG", 
            "b3JiaWRSZXN1bWUSFgoGSXNDYWxpGBcgASgNUgZJc0NhbGkSGgoIVG90YWxD", 
            "YXAYGCABKAJSCFRvdGFsQ2FwEhoKCFRvdGFsRW5nGBkgASgCUghUb3RhbEVu", 
            "ZxIqChBDYXBSZXRlbnRpb25SYXRlGBogASgCUhBDYXBSZXRlbnRpb25SYXRl", 
            "IoUBCgtUUHJvdG9BdXhSdBIYCgdBdXhDaE5vGAEgASgNUgdBdXhDaE5vEi4K", 
            "CERhdGFUeXBlGAIgASgOMhIuQlRTUExVUy5URGF0YVR5cGVSCERhdGFUeXBl", 
            "EhYKBlR5cGVJRBgDIAEoDVIGVHlwZUlEEhQKBVZhbHVlGAQgASgCUgVWYWx1", 
            "ZSJBCgtUUHJvdG9EYmNSdBIaCghBdXhDaGxObxgBIAEoDVIIQXV4Q2hsTm8S", 
            "FgoGRGJjQnVmGAIgASgMUgZEYmNCdWYi2AEKC1RQcm90b09uZVJ0EhIKBENo", 
            "Tm8YASABKA1SBENoTm8SLQoGTWFpblJ0GAIgASgLMhUuQlRTUExVUy5UUHJv", 
            "dG9NYWluUnRSBk1haW5SdBIqCgVBdXhSdBgDIAMoCzIULkJUU1BMVVMuVFBy", 
            "b3RvQXV4UnRSBUF1eFJ0EioKBURiY1J0GAQgAygLMhQuQlRTUExVUy5UUHJv", 
            "dG9EYmNSdFIFRGJjUnQSLgoHU21idXNSdBgFIAMoCzIULkJUU1BMVVMuVFBy", 
            "b3RvRGJjUnRSB1NtYnVzUnQiVAoUVFByb3RvV2hvbGVNYWNoaW5lUnQSHAoJ", 
            "RmFuU3RhdHVzGAEgAygNUglGYW5TdGF0dXMSHgoKRHJhdWdodEZhbhgCIAMo", 
            "DVIKRHJhdWdodEZhbiJKCg5UUHJvdG9EaXNrSW5mbxIcCglUb3RhbERpc2sY", 
            "ASABKA1SCVRvdGFsRGlzaxIaCghVc2VkRGlzaxgCIAEoDVIIVXNlZERpc2si", 
            "yQEKEFRQcm90b1p3alN5c0luZm8SGAoHQ3VwUmF0ZRgBIAEoAlIHQ3VwUmF0", 
            "ZRIgCgtUb3RhbE1lbW9yeRgCIAEoDVILVG90YWxNZW1vcnkSHgoKVXNlZE1l", 
            "bW9yeRgDIAEoDVIKVXNlZE1lbW9yeRIzCghEaXNrSW5mbxgEIAMoCzIXLkJU", 
            "U1BMVVMuVFByb3RvRGlza0luZm9SCERpc2tJbmZvEiQKDUJhdHRlcnlTdGF0", 
            "dXMYBSABKA1SDUJhdHRlcnlTdGF0dXMivwEKDVRQYWNrZXRSdERhdGESLAoG", 
            "UnREYXRhGAEgAygLMhQuQlRTUExVUy5UUHJvdG9PbmVSdFIGUnREYXRhEkUK", 
            "Dldob2xlTWFjaGluZVJ0GAIgASgLMh0uQlRTUExVUy5UUHJvdG9XaG9sZU1h", 
            "Y2hpbmVSdFIOV2hvbGVNYWNoaW5lUnQSOQoKWndqU3lzSW5mbxgDIAEoCzIZ", 
            "LkJUU1BMVVMuVFByb3RvWndqU3lzSW5mb1IKWndqU3lzSW5mb2IGcHJvdG8z"));
      // The library runs this callback after it has cross-linked the file with its dependencies.
      // The callback stores the root, caches one descriptor and accessor table per message, and
      // returns the extension registry.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Assigned before anything else because every following line reads Descriptor, which
        // returns this field.
        descriptor = root;
        // Indexes 0 to 7 follow the message order inside the descriptor bytes. If messages were
        // reordered there without updating these indexes, classes would pair with the wrong
        // descriptor.
        internal__static_SELNEVEX_TProtoMainRt__Descriptor = Descriptor.MessageTypes[0];
        // The 26 names are paired with the descriptor's fields in order and must match
        // TProtoMainRt's property names exactly, spellings such as TotolRunTime and DchgEEnergy
        // included.
        internal__static_SELNEVEX_TProtoMainRt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMainRt, global::SELNEVEX.TProtoMainRt.Builder>(internal__static_SELNEVEX_TProtoMainRt__Descriptor,
                new string[] { "ChStatus", "StepType", "StepNo", "CycleNo", "StepRunTime", "TotolRunTime", "Voltage", "Current", "ChgCap", "DchgCap", "ChgEnergy", "DchgEEnergy", "CurRange", "LogInfo", "LogValue", "ReserveStepNo", "ReserveCycle", "ReserveType", "ReserveTime", "ReserveTimeOut", "VoiceLightState", "ForbidResume", "IsCali", "TotalCap", "TotalEng", "CapRetentionRate",  });
        internal__static_SELNEVEX_TProtoAuxRt__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TProtoAuxRt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAuxRt, global::SELNEVEX.TProtoAuxRt.Builder>(internal__static_SELNEVEX_TProtoAuxRt__Descriptor,
                new string[] { "AuxChNo", "DataType", "TypeID", "Value",  });
        internal__static_SELNEVEX_TProtoDbcRt__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TProtoDbcRt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDbcRt, global::SELNEVEX.TProtoDbcRt.Builder>(internal__static_SELNEVEX_TProtoDbcRt__Descriptor,
                new string[] { "AuxChlNo", "DbcBuf",  });
        // The channel record sits at index 3, after the three record types whose names its MainRt,
        // AuxRt and DbcRt fields reuse.
        internal__static_SELNEVEX_TProtoOneRt__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TProtoOneRt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoOneRt, global::SELNEVEX.TProtoOneRt.Builder>(internal__static_SELNEVEX_TProtoOneRt__Descriptor,
                new string[] { "ChNo", "MainRt", "AuxRt", "DbcRt", "SmbusRt",  });
        internal__static_SELNEVEX_TProtoWholeMachineRt__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_TProtoWholeMachineRt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoWholeMachineRt, global::SELNEVEX.TProtoWholeMachineRt.Builder>(internal__static_SELNEVEX_TProtoWholeMachineRt__Descriptor,
                new string[] { "FanStatus", "DraughtFan",  });
        internal__static_SELNEVEX_TProtoDiskInfo__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_TProtoDiskInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDiskInfo, global::SELNEVEX.TProtoDiskInfo.Builder>(internal__static_SELNEVEX_TProtoDiskInfo__Descriptor,
                new string[] { "TotalDisk", "UsedDisk",  });
        internal__static_SELNEVEX_TProtoZwjSysInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_TProtoZwjSysInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoZwjSysInfo, global::SELNEVEX.TProtoZwjSysInfo.Builder>(internal__static_SELNEVEX_TProtoZwjSysInfo__Descriptor,
                new string[] { "CupRate", "TotalMemory", "UsedMemory", "DiskInfo", "BatteryStatus",  });
        // TPacketRtData is the last entry, at index 7. Its three names tie the channel list, the
        // whole-machine record and the system info into one packet.
        internal__static_SELNEVEX_TPacketRtData__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_TPacketRtData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRtData, global::SELNEVEX.TPacketRtData.Builder>(internal__static_SELNEVEX_TPacketRtData__Descriptor,
                new string[] { "RtData", "WholeMachineRt", "ZwjSysInfo",  });
        // The registry returned here holds this file's extensions followed by those of both
        // dependencies.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Dependency registrations are explicit calls. Adding a dependency to the array below also
        // needs a matching call here.
        global::SELNEVEX.StepType.RegisterAllExtensions(registry);
        global::SELNEVEX.DataType.RegisterAllExtensions(registry);
        return registry;
      };
      // The array must hold the descriptor of every imported file, here StepType and DataType.
      // Reading their Descriptor properties runs those classes' initialization before this file's
      // descriptor is linked to them.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.StepType.Descriptor, 
          global::SELNEVEX.DataType.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
