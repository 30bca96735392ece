// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of DevList.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DevList {

    #region Extension registration
    /// <summary>
    /// Takes a registry from the caller and adds nothing to it, so the registry comes back
    /// unchanged. The assigner inside the static constructor calls it on a fresh registry before
    /// StepType and Proto.DevInfo add their own entries. Outside code can call it the same way to
    /// gather entries from this holder together with others.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// First of 33 descriptor and accessor-table pairs, one pair per message type. They are
    /// internal so that message classes in this assembly can reach them. Each stays null until the
    /// assigner in the static constructor fills it. Because DevList has an explicit static
    /// constructor, C# runs that constructor before the first access to any static member. Code
    /// that reaches these fields through the class therefore sees them filled, unless the
    /// constructor threw.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketGetDeviceList__Descriptor;
    /// <summary>
    /// Accessor table typed to the message class and its Builder. It links each field of the
    /// matching descriptor to reflection-based accessors on those two classes. This lets protobuf
    /// code read or set a field through its descriptor instead of a typed property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetDeviceList, global::SELNEVEX.TPacketGetDeviceList.Builder> internal__static_SELNEVEX_TPacketGetDeviceList__FieldAccessorTable;
    /// <summary>
    /// Pair for TProtoDevStatus, filled from position 1 of the file's message list. Its table binds
    /// four property names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDevStatus, global::SELNEVEX.TProtoDevStatus.Builder> internal__static_SELNEVEX_TProtoDevStatus__FieldAccessorTable;
    /// <summary>
    /// Pair for TRespGetDeviceList, filled from position 2. Its table binds the two names Devs and
    /// AbnDevs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespGetDeviceList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetDeviceList, global::SELNEVEX.TRespGetDeviceList.Builder> internal__static_SELNEVEX_TRespGetDeviceList__FieldAccessorTable;
    /// <summary>
    /// This and several later request/response pairs get a descriptor and table even when the
    /// message declares no fields. Every message class therefore has a non-null descriptor to
    /// report.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketSelectDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSelectDev, global::SELNEVEX.TPacketSelectDev.Builder> internal__static_SELNEVEX_TPacketSelectDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespSelectDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSelectDev, global::SELNEVEX.TRespSelectDev.Builder> internal__static_SELNEVEX_TRespSelectDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketDeleteOfflineDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketDeleteOfflineDev, global::SELNEVEX.TPacketDeleteOfflineDev.Builder> internal__static_SELNEVEX_TPacketDeleteOfflineDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespDeleteOfflineDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespDeleteOfflineDev, global::SELNEVEX.TRespDeleteOfflineDev.Builder> internal__static_SELNEVEX_TRespDeleteOfflineDev__FieldAccessorTable;
    /// <summary>
    /// TRespUpdateDevStatus and TRespAbnormalDevStatus each get their own descriptor and table,
    /// although both bind a single property named Status. The two tables are independent, so
    /// changing one message's field does not affect the other.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespUpdateDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespUpdateDevStatus, global::SELNEVEX.TRespUpdateDevStatus.Builder> internal__static_SELNEVEX_TRespUpdateDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespAbnormalDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespAbnormalDevStatus, global::SELNEVEX.TRespAbnormalDevStatus.Builder> internal__static_SELNEVEX_TRespAbnormalDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketSetDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSetDevID, global::SELNEVEX.TPacketSetDevID.Builder> internal__static_SELNEVEX_TPacketSetDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespSetDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetDevID, global::SELNEVEX.TRespSetDevID.Builder> internal__static_SELNEVEX_TRespSetDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketRestart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRestart, global::SELNEVEX.TPacketRestart.Builder> internal__static_SELNEVEX_TPacketRestart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespRestart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespRestart, global::SELNEVEX.TRespRestart.Builder> internal__static_SELNEVEX_TRespRestart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketSearchService__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSearchService, global::SELNEVEX.TPacketSearchService.Builder> internal__static_SELNEVEX_TPacketSearchService__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespSearchService__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSearchService, global::SELNEVEX.TRespSearchService.Builder> internal__static_SELNEVEX_TRespSearchService__FieldAccessorTable;
    /// <summary>
    /// Pair for TRespGetVersionInfo, filled from position 15. Its table is the widest in this
    /// class, with fifteen property names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespGetVersionInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetVersionInfo, global::SELNEVEX.TRespGetVersionInfo.Builder> internal__static_SELNEVEX_TRespGetVersionInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketXwjUpdateState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketXwjUpdateState, global::SELNEVEX.TPacketXwjUpdateState.Builder> internal__static_SELNEVEX_TPacketXwjUpdateState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketTftpFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketTftpFile, global::SELNEVEX.TPacketTftpFile.Builder> internal__static_SELNEVEX_TPacketTftpFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespTftpFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespTftpFile, global::SELNEVEX.TRespTftpFile.Builder> internal__static_SELNEVEX_TRespTftpFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespESFileInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespESFileInfo, global::SELNEVEX.TRespESFileInfo.Builder> internal__static_SELNEVEX_TRespESFileInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketGetAdapterConfig__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetAdapterConfig, global::SELNEVEX.TPacketGetAdapterConfig.Builder> internal__static_SELNEVEX_TPacketGetAdapterConfig__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespGetAdapterConfig__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetAdapterConfig, global::SELNEVEX.TRespGetAdapterConfig.Builder> internal__static_SELNEVEX_TRespGetAdapterConfig__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketCali, global::SELNEVEX.TPacketCali.Builder> internal__static_SELNEVEX_TPacketCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespCali, global::SELNEVEX.TRespCali.Builder> internal__static_SELNEVEX_TRespCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketSetAuxMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSetAuxMap, global::SELNEVEX.TPacketSetAuxMap.Builder> internal__static_SELNEVEX_TPacketSetAuxMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespSetAuxMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetAuxMap, global::SELNEVEX.TRespSetAuxMap.Builder> internal__static_SELNEVEX_TRespSetAuxMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TZwjLastDfTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TZwjLastDfTime, global::SELNEVEX.TZwjLastDfTime.Builder> internal__static_SELNEVEX_TZwjLastDfTime__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoTestInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTestInfo, global::SELNEVEX.TProtoTestInfo.Builder> internal__static_SELNEVEX_TProtoTestInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoRunInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoRunInfo, global::SELNEVEX.TProtoRunInfo.Builder> internal__static_SELNEVEX_TProtoRunInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoMainData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMainData, global::SELNEVEX.TProtoMainData.Builder> internal__static_SELNEVEX_TProtoMainData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoLogData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoLogData, global::SELNEVEX.TProtoLogData.Builder> internal__static_SELNEVEX_TProtoLogData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoFreeData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFreeData, global::SELNEVEX.TProtoFreeData.Builder> internal__static_SELNEVEX_TProtoFreeData__FieldAccessorTable;
    /// <summary>
    /// Pair for TProtoOneDf, the last one, filled from position 32. Positions start at 0, which
    /// gives the 33 message types declared here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoOneDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoOneDf, global::SELNEVEX.TProtoOneDf.Builder> internal__static_SELNEVEX_TProtoOneDf__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Read-only public access to the built file descriptor. Reading it first triggers the static
    /// constructor. Outside callers therefore get the built root, never the null the backing field
    /// holds before the build finishes.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Backing field for Descriptor. It is written once, inside the assigner, with the root the
    /// library builds, and nothing else in this class assigns it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Builds the whole descriptor tree in three steps: decode the serialized descriptor bytes,
    /// prepare the assigner that copies results into the static fields, then hand both to the
    /// library with the dependency descriptors. If any step throws, the runtime wraps the failure
    /// in a TypeInitializationException. Every later use of DevList then fails the same way for the
    /// rest of the application domain's life.
    /// </summary>
    static DevList() {
      // string.Concat joins the quoted chunks back into one Base64 string before decoding. The
      // chunk boundaries carry no meaning, but every character does. A changed or dropped
      // character either alters the decoded bytes or makes FromBase64String throw FormatException,
      // which surfaces as the type-initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1EZXZMaXN0LnByb3RvEgdCVFNQTFVTGg5TdGVwVHlwZS5wcm90bxoNRGV2", 
            "SW5mby5wcm90byI8ChRUUGFja2V0R2V0RGV2aWNlTGlzdBIkCg1DbGllbnRW", 
            "ZXJzaW9uGAEgASgNUg1DbGllbnRWZXJzaW9uIn8KD1RQcm90b0RldlN0YXR1", 
            "cxIYCgdEZXZUeXBlGAEgASgNUgdEZXZUeXBlEhQKBURldklEGAIgASgNUgVE", 
            "ZXZJRBIYCgdWZXJzaW9uGAMgASgNUgdWZXJzaW9uEiIKDE9uTGluZVN0YXR1", 
            "cxgEIAEoDVIMT25MaW5lU3RhdHVzInYKElRSZXNwR2V0RGV2aWNlTGlzdBIs", 
            "CgREZXZzGAEgAygLMhguQlRTUExVUy5UUHJvdG9EZXZTdGF0dXNSBERldnMS", 
            "MgoHQWJuRGV2cxgCIAMoCzIYLkJUU1BMVVMuVFByb3RvRGV2U3RhdHVzUgdB", 
            "Ym5EZXZzIhIKEFRQYWNrZXRTZWxlY3REZXYiEAoOVFJlc3BTZWxlY3REZXYi", 
            "GQoXVFBhY2tldERlbGV0ZU9mZmxpbmVEZXYiFwoVVFJlc3BEZWxldGVPZmZs", 
            "aW5lRGV2Ii4KFFRSZXNwVXBkYXRlRGV2U3RhdHVzEhYKBlN0YXR1cxgBIAEo", 
            "DVIGU3RhdHVzIjAKFlRSZXNwQWJub3JtYWxEZXZTdGF0dXMSFgoGU3RhdHVz", 
            "GAEgASgNUgZTdGF0dXMiLQoPVFBhY2tldFNldERldklEEhoKCE5ld0RldklE", 
            "GAEgASgNUghOZXdEZXZJRCIPCg1UUmVzcFNldERldklEIi4KDlRQYWNrZXRS", 
            "ZXN0YXJ0EhwKCVN0YXJ0VHlwZRgBIAEoDVIJU3RhcnRUeXBlIg4KDFRSZXNw", 
            "UmVzdGFydCI2ChRUUGFja2V0U2VhcmNoU2VydmljZRIeCgpDbGllbnRHdWlk", 
            "GAEgASgMUgpDbGllbnRHdWlkIo4BChJUUmVzcFNlYXJjaFNlcnZpY2USEgoE", 
            "R3VpZBgBIAEoDFIER3VpZBIeCgpDbGllbnRHdWlkGAIgASgMUgpDbGllbnRH", 
            "dWlkEhoKCExvY2FsSVBzGAMgAygJUghMb2NhbElQcxIWCgZWZXJTdHIYBCAB", 
            "KAlSBlZlclN0chIQCgNWZXIYBSABKA1SA1ZlciL7AwoTVFJlc3BHZXRWZXJz", 
            "aW9uSW5mbxIUCgVDaGxJRBgBIAEoDVIFQ2hsSUQSFgoGVGVzdElEGAIgASgN", 
            "UgZUZXN0SUQSHAoJU2VydmVyVmVyGAMgASgMUglTZXJ2ZXJWZXISIgoMQ3Vy", 
            "U2VydmVyVmVyGAQgASgMUgxDdXJTZXJ2ZXJWZXISFgoGWndqVmVyGAUgASgM", 
            "UgZad2pWZXISFAoFWndqU24YBiABKAxSBVp3alNuEjgKC01haW5Yd2pJbmZv", 
            "GAcgASgLMhYuQlRTUExVUy5UUHJvdG9Yd2pJbmZvUgtNYWluWHdqSW5mbxI2", 
            "CgpBdXhYd2pJbmZvGAggAygLMhYuQlRTUExVUy5UUHJvdG9Yd2pJbmZvUgpB", 
            "dXhYd2pJbmZvEhYKBkd1aWRObxgJIAEoDFIGR3VpZE5vEhoKCEd1aWRUaW1l", 
            "GAogASgMUghHdWlkVGltZRIgCgtGYWN0b3J5VGltZRgLIAEoDFILRmFjdG9y", 
            "eVRpbWUSIAoLQ29weUNvdW50ZXIYDCABKA1SC0NvcHlDb3VudGVyEhgKB0NO", 
            "UFRpbWUYDSABKAxSB0NOUFRpbWUSIAoLQ05QTGFuZ3VhZ2UYDiABKA1SC0NO", 
            "UExhbmd1YWdlEiAKC0NOUENvbXBhdGliGA8gASgNUgtDTlBDb21wYXRpYiJ/", 
            "ChVUUGFja2V0WHdqVXBkYXRlU3RhdGUSGgoIWHdqQ291bnQYASABKA1SCFh3", 
            "akNvdW50EiIKDEN1cnJYd2pJbmRleBgCIAEoDVIMQ3Vyclh3akluZGV4EiYK", 
            "DlByb2Nlc3NQZXJjZW50GAMgASgNUg5Qcm9jZXNzUGVyY2VudCJlCg9UUGFj", 
            "a2V0VGZ0cEZpbGUSGgoIRmlsZVR5cGUYASABKA1SCEZpbGVUeXBlEhoKCEZp", 
            "bGVOYW1lGAIgASgMUghGaWxlTmFtZRIaCghUZnRwUG9ydBgDIAEoDVIIVGZ0", 
            "cFBvcnQiKwoNVFJlc3BUZnRwRmlsZRIaCghGaWxlVHlwZRgBIAEoDVIIRmls", 
            "ZVR5cGUiEQoPVFJlc3BFU0ZpbGVJbmZvIhkKF1RQYWNrZXRHZXRBZGFwdGVy", 
            "Q29uZmlnIisKFVRSZXNwR2V0QWRhcHRlckNvbmZpZxISCgRHdWlkGAEgASgM", 
            "UgRHdWlkIm0KC1RQYWNrZXRDYWxpEhgKB0RldlR5cGUYASABKAVSB0RldlR5", 
            "cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhAKA0J1ZhgDIAEoDFIDQnVmEhwK", 
            "CUNhbGlWYWx1ZRgEIAEoDFIJQ2FsaVZhbHVlIh0KCVRSZXNwQ2FsaRIQCgNC", 
            "dWYYASABKAxSA0J1ZiJ5ChBUUGFja2V0U2V0QXV4TWFwEhIKBEd1aWQYASAB", 
            "KAxSBEd1aWQSHgoKSXNUb3RhbE1hcBgCIAEoDVIKSXNUb3RhbE1hcBIxCglB", 
            "dXhNYXBTZXQYAyADKAsyEy5CVFNQTFVTLlRBdXhDaGxNYXBSCUF1eE1hcFNl", 
            "dCIQCg5UUmVzcFNldEF1eE1hcCJUCg5UWndqTGFzdERmVGltZRIYCgdEZXZU", 
            "eXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgNUgVEZXZJRBISCgRU", 
            "aW1lGAMgASgEUgRUaW1lIjAKDlRQcm90b1Rlc3RJbmZvEh4KCkRhdGFTZXJp", 
            "YWwYASABKA1SCkRhdGFTZXJpYWwilQIKDVRQcm90b1J1bkluZm8SLgoIU3Rl", 
            "cFR5cGUYASABKA4yEi5CVFNQTFVTLlRTdGVwVHlwZVIIU3RlcFR5cGUSFgoG", 
            "U3RlcE5vGAIgAygNUgZTdGVwTm8SGAoHQ3ljbGVObxgDIAEoDVIHQ3ljbGVO", 
            "bxIeCgpSdW5TdGVwQ250GAQgASgNUgpSdW5TdGVwQ250EiQKDVN0ZXBTd2l0", 
            "Y2hOdW0YBSABKA1SDVN0ZXBTd2l0Y2hOdW0SIAoLU3RlcFJ1blRpbWUYBiAB", 
            "KARSC1N0ZXBSdW5UaW1lEh4KCkFsbFJ1blRpbWUYByABKARSCkFsbFJ1blRp", 
            "bWUSGgoIUmVhbFRpbWUYCCABKA1SCFJlYWxUaW1lIpYCCg5UUHJvdG9NYWlu", 
            "RGF0YRIYCgdWb2x0YWdlGAEgASgCUgdWb2x0YWdlEhgKB0N1cnJlbnQYAiAB", 
            "KAJSB0N1cnJlbnQSFgoGQ2hnQ2FwGAMgASgBUgZDaGdDYXASGAoHRGNoZ0Nh", 
            "cBgEIAEoAVIHRGNoZ0NhcBIcCglDaGdFbmVyZ3kYBSABKAFSCUNoZ0VuZXJn", 
            "eRIeCgpEY2hnRW5lcmd5GAYgASgBUgpEY2hnRW5lcmd5EhoKCFRvdGFsQ2Fw", 
            "GAcgASgBUghUb3RhbENhcBIaCghUb3RhbEVuZxgIIAEoAVIIVG90YWxFbmcS", 
            "KAoPU3RhdHVzU3dpdGNoTnVtGAkgASgNUg9TdGF0dXNTd2l0Y2hOdW0iLQoN", 
            "VFByb3RvTG9nRGF0YRIcCglMb2dTZXJpYWwYASABKA1SCUxvZ1NlcmlhbCIw", 
            "Cg5UUHJvdG9GcmVlRGF0YRIeCgpEYXRhU2VyaWFsGAEgASgNUgpEYXRhU2Vy", 
            "aWFsIpACCgtUUHJvdG9PbmVEZhIzCghUZXN0SW5mbxgBIAEoCzIXLkJUU1BM", 
            "VVMuVFByb3RvVGVzdEluZm9SCFRlc3RJbmZvEjAKB1J1bkluZm8YAiABKAsy", 
            "Fi5CVFNQTFVTLlRQcm90b1J1bkluZm9SB1J1bkluZm8SMwoITWFpbkRhdGEY", 
            "AyABKAsyFy5CVFNQTFVTLlRQcm90b01haW5EYXRhUghNYWluRGF0YRIwCgdM", 
            "b2dEYXRhGAQgAygLMhYuQlRTUExVUy5UUHJvdG9Mb2dEYXRhUgdMb2dEYXRh", 
            "EjMKCEZyZWVEYXRhGAUgAygLMhcuQlRTUExVUy5UUHJvdG9GcmVlRGF0YVII", 
            "RnJlZURhdGFiBnByb3RvMw=="));
      // Callback the library invokes once it has built the FileDescriptor from the bytes and
      // linked it to the dependency descriptors. It receives the built root, fills every static
      // field from it, and returns an extension registry.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first. Every following assignment reads the Descriptor property, which
        // returns this field. Without it, MessageTypes would be read from null and throw
        // NullReferenceException inside the static constructor.
        descriptor = root;
        // MessageTypes lists the file's top-level messages in the order the serialized bytes
        // define them, so each hard-coded position must match the message its fields are named
        // for. For example, position 0 must be the message whose single field is bound to
        // ClientVersion. If the bytes ordered messages differently, TPacketGetDeviceList would be
        // paired with another message's descriptor, and its accessor table would bind the wrong
        // fields.
        internal__static_SELNEVEX_TPacketGetDeviceList__Descriptor = Descriptor.MessageTypes[0];
        // The names array pairs with the descriptor's fields by position: the i-th field gets
        // accessors built from the i-th name, looked up on the message and Builder classes. The
        // array needs one entry per field, in field order. Here the single name ClientVersion
        // covers the single field.
        internal__static_SELNEVEX_TPacketGetDeviceList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetDeviceList, global::SELNEVEX.TPacketGetDeviceList.Builder>(internal__static_SELNEVEX_TPacketGetDeviceList__Descriptor,
                new string[] { "ClientVersion",  });
        // Four names for the four fields of position 1, in the order DevType, DevID, Version,
        // OnLineStatus. Swapping two entries would bind each field's accessor to the other field's
        // properties.
        internal__static_SELNEVEX_TProtoDevStatus__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TProtoDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoDevStatus, global::SELNEVEX.TProtoDevStatus.Builder>(internal__static_SELNEVEX_TProtoDevStatus__Descriptor,
                new string[] { "DevType", "DevID", "Version", "OnLineStatus",  });
        // Two names for the two fields of position 2. Devs is paired with the first field and
        // AbnDevs with the second.
        internal__static_SELNEVEX_TRespGetDeviceList__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TRespGetDeviceList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetDeviceList, global::SELNEVEX.TRespGetDeviceList.Builder>(internal__static_SELNEVEX_TRespGetDeviceList__Descriptor,
                new string[] { "Devs", "AbnDevs",  });
        // An empty names array means no field accessors. Building the table anyway still gives
        // reflection-based code a valid, if empty, table for this message.
        internal__static_SELNEVEX_TPacketSelectDev__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TPacketSelectDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSelectDev, global::SELNEVEX.TPacketSelectDev.Builder>(internal__static_SELNEVEX_TPacketSelectDev__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TRespSelectDev__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_TRespSelectDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSelectDev, global::SELNEVEX.TRespSelectDev.Builder>(internal__static_SELNEVEX_TRespSelectDev__Descriptor,
                new string[] {  });
        // The same empty-table pattern covers the request and response at positions 5 and 6.
        internal__static_SELNEVEX_TPacketDeleteOfflineDev__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_TPacketDeleteOfflineDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketDeleteOfflineDev, global::SELNEVEX.TPacketDeleteOfflineDev.Builder>(internal__static_SELNEVEX_TPacketDeleteOfflineDev__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TRespDeleteOfflineDev__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_TRespDeleteOfflineDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespDeleteOfflineDev, global::SELNEVEX.TRespDeleteOfflineDev.Builder>(internal__static_SELNEVEX_TRespDeleteOfflineDev__Descriptor,
                new string[] {  });
        // Positions 7 and 8 both bind a single property called Status. Each table resolves that
        // name against its own message and builder classes.
        internal__static_SELNEVEX_TRespUpdateDevStatus__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_TRespUpdateDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespUpdateDevStatus, global::SELNEVEX.TRespUpdateDevStatus.Builder>(internal__static_SELNEVEX_TRespUpdateDevStatus__Descriptor,
                new string[] { "Status",  });
        internal__static_SELNEVEX_TRespAbnormalDevStatus__Descriptor = Descriptor.MessageTypes[8];
        internal__static_SELNEVEX_TRespAbnormalDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespAbnormalDevStatus, global::SELNEVEX.TRespAbnormalDevStatus.Builder>(internal__static_SELNEVEX_TRespAbnormalDevStatus__Descriptor,
                new string[] { "Status",  });
        // NewDevID is the only name for position 9. The response at position 10 has an empty
        // table.
        internal__static_SELNEVEX_TPacketSetDevID__Descriptor = Descriptor.MessageTypes[9];
        internal__static_SELNEVEX_TPacketSetDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSetDevID, global::SELNEVEX.TPacketSetDevID.Builder>(internal__static_SELNEVEX_TPacketSetDevID__Descriptor,
                new string[] { "NewDevID",  });
        internal__static_SELNEVEX_TRespSetDevID__Descriptor = Descriptor.MessageTypes[10];
        internal__static_SELNEVEX_TRespSetDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetDevID, global::SELNEVEX.TRespSetDevID.Builder>(internal__static_SELNEVEX_TRespSetDevID__Descriptor,
                new string[] {  });
        // StartType is the only name for the request at position 11. Its response at position 12
        // has no names.
        internal__static_SELNEVEX_TPacketRestart__Descriptor = Descriptor.MessageTypes[11];
        internal__static_SELNEVEX_TPacketRestart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRestart, global::SELNEVEX.TPacketRestart.Builder>(internal__static_SELNEVEX_TPacketRestart__Descriptor,
                new string[] { "StartType",  });
        internal__static_SELNEVEX_TRespRestart__Descriptor = Descriptor.MessageTypes[12];
        internal__static_SELNEVEX_TRespRestart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespRestart, global::SELNEVEX.TRespRestart.Builder>(internal__static_SELNEVEX_TRespRestart__Descriptor,
                new string[] {  });
        // ClientGuid appears here alone and again as the second name of the position-14 table.
        // Each table looks the name up on its own message class, so the two do not interfere.
        internal__static_SELNEVEX_TPacketSearchService__Descriptor = Descriptor.MessageTypes[13];
        internal__static_SELNEVEX_TPacketSearchService__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSearchService, global::SELNEVEX.TPacketSearchService.Builder>(internal__static_SELNEVEX_TPacketSearchService__Descriptor,
                new string[] { "ClientGuid",  });
        // Five names for position 14, paired in order. Ver is last in the list, so it binds the
        // descriptor's fifth field.
        internal__static_SELNEVEX_TRespSearchService__Descriptor = Descriptor.MessageTypes[14];
        internal__static_SELNEVEX_TRespSearchService__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSearchService, global::SELNEVEX.TRespSearchService.Builder>(internal__static_SELNEVEX_TRespSearchService__Descriptor,
                new string[] { "Guid", "ClientGuid", "LocalIPs", "VerStr", "Ver",  });
        // Fifteen names for position 15, the longest list. CNPCompatib, the fifteenth, must line
        // up with the field at index 14. A new field's name has to go in at the place that field
        // takes in the descriptor's field order.
        internal__static_SELNEVEX_TRespGetVersionInfo__Descriptor = Descriptor.MessageTypes[15];
        internal__static_SELNEVEX_TRespGetVersionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetVersionInfo, global::SELNEVEX.TRespGetVersionInfo.Builder>(internal__static_SELNEVEX_TRespGetVersionInfo__Descriptor,
                new string[] { "ChlID", "TestID", "ServerVer", "CurServerVer", "ZwjVer", "ZwjSn", "MainXwjInfo", "AuxXwjInfo", "GuidNo", "GuidTime", "FactoryTime", "CopyCounter", "CNPTime", "CNPLanguage", "CNPCompatib",  });
        // Three names for position 16: XwjCount, CurrXwjIndex and ProcessPercent, in field order.
        internal__static_SELNEVEX_TPacketXwjUpdateState__Descriptor = Descriptor.MessageTypes[16];
        internal__static_SELNEVEX_TPacketXwjUpdateState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketXwjUpdateState, global::SELNEVEX.TPacketXwjUpdateState.Builder>(internal__static_SELNEVEX_TPacketXwjUpdateState__Descriptor,
                new string[] { "XwjCount", "CurrXwjIndex", "ProcessPercent",  });
        // Three names for position 17. FileType comes first here and is also the only name of the
        // response at position 18.
        internal__static_SELNEVEX_TPacketTftpFile__Descriptor = Descriptor.MessageTypes[17];
        internal__static_SELNEVEX_TPacketTftpFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketTftpFile, global::SELNEVEX.TPacketTftpFile.Builder>(internal__static_SELNEVEX_TPacketTftpFile__Descriptor,
                new string[] { "FileType", "FileName", "TftpPort",  });
        internal__static_SELNEVEX_TRespTftpFile__Descriptor = Descriptor.MessageTypes[18];
        internal__static_SELNEVEX_TRespTftpFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespTftpFile, global::SELNEVEX.TRespTftpFile.Builder>(internal__static_SELNEVEX_TRespTftpFile__Descriptor,
                new string[] { "FileType",  });
        // Positions 19 and 20 both declare no fields and get empty tables.
        internal__static_SELNEVEX_TRespESFileInfo__Descriptor = Descriptor.MessageTypes[19];
        internal__static_SELNEVEX_TRespESFileInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespESFileInfo, global::SELNEVEX.TRespESFileInfo.Builder>(internal__static_SELNEVEX_TRespESFileInfo__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TPacketGetAdapterConfig__Descriptor = Descriptor.MessageTypes[20];
        internal__static_SELNEVEX_TPacketGetAdapterConfig__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetAdapterConfig, global::SELNEVEX.TPacketGetAdapterConfig.Builder>(internal__static_SELNEVEX_TPacketGetAdapterConfig__Descriptor,
                new string[] {  });
        // Guid is the only name at position 21. It is also the first name in the position-24
        // table, where it is resolved separately.
        internal__static_SELNEVEX_TRespGetAdapterConfig__Descriptor = Descriptor.MessageTypes[21];
        internal__static_SELNEVEX_TRespGetAdapterConfig__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetAdapterConfig, global::SELNEVEX.TRespGetAdapterConfig.Builder>(internal__static_SELNEVEX_TRespGetAdapterConfig__Descriptor,
                new string[] { "Guid",  });
        // Four names at position 22. DevType and DevID also open the lists at positions 1 and 26,
        // and each table binds them on its own classes.
        internal__static_SELNEVEX_TPacketCali__Descriptor = Descriptor.MessageTypes[22];
        internal__static_SELNEVEX_TPacketCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketCali, global::SELNEVEX.TPacketCali.Builder>(internal__static_SELNEVEX_TPacketCali__Descriptor,
                new string[] { "DevType", "DevID", "Buf", "CaliValue",  });
        // Buf is the only name at position 23, separate from the Buf entry in the request table at
        // position 22.
        internal__static_SELNEVEX_TRespCali__Descriptor = Descriptor.MessageTypes[23];
        internal__static_SELNEVEX_TRespCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespCali, global::SELNEVEX.TRespCali.Builder>(internal__static_SELNEVEX_TRespCali__Descriptor,
                new string[] { "Buf",  });
        // Three names at position 24. The response that follows at position 25 has none.
        internal__static_SELNEVEX_TPacketSetAuxMap__Descriptor = Descriptor.MessageTypes[24];
        internal__static_SELNEVEX_TPacketSetAuxMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSetAuxMap, global::SELNEVEX.TPacketSetAuxMap.Builder>(internal__static_SELNEVEX_TPacketSetAuxMap__Descriptor,
                new string[] { "Guid", "IsTotalMap", "AuxMapSet",  });
        internal__static_SELNEVEX_TRespSetAuxMap__Descriptor = Descriptor.MessageTypes[25];
        internal__static_SELNEVEX_TRespSetAuxMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetAuxMap, global::SELNEVEX.TRespSetAuxMap.Builder>(internal__static_SELNEVEX_TRespSetAuxMap__Descriptor,
                new string[] {  });
        // Three names at position 26: DevType, DevID and Time, in field order.
        internal__static_SELNEVEX_TZwjLastDfTime__Descriptor = Descriptor.MessageTypes[26];
        internal__static_SELNEVEX_TZwjLastDfTime__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TZwjLastDfTime, global::SELNEVEX.TZwjLastDfTime.Builder>(internal__static_SELNEVEX_TZwjLastDfTime__Descriptor,
                new string[] { "DevType", "DevID", "Time",  });
        // DataSerial is the only name at position 27. The same name is bound again, independently,
        // at position 31.
        internal__static_SELNEVEX_TProtoTestInfo__Descriptor = Descriptor.MessageTypes[27];
        internal__static_SELNEVEX_TProtoTestInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoTestInfo, global::SELNEVEX.TProtoTestInfo.Builder>(internal__static_SELNEVEX_TProtoTestInfo__Descriptor,
                new string[] { "DataSerial",  });
        // Eight names at position 28. StepType is paired with the first field and RealTime with
        // the eighth.
        internal__static_SELNEVEX_TProtoRunInfo__Descriptor = Descriptor.MessageTypes[28];
        internal__static_SELNEVEX_TProtoRunInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoRunInfo, global::SELNEVEX.TProtoRunInfo.Builder>(internal__static_SELNEVEX_TProtoRunInfo__Descriptor,
                new string[] { "StepType", "StepNo", "CycleNo", "RunStepCnt", "StepSwitchNum", "StepRunTime", "AllRunTime", "RealTime",  });
        // Nine names at position 29, from Voltage to StatusSwitchNum, one per field in order.
        internal__static_SELNEVEX_TProtoMainData__Descriptor = Descriptor.MessageTypes[29];
        internal__static_SELNEVEX_TProtoMainData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMainData, global::SELNEVEX.TProtoMainData.Builder>(internal__static_SELNEVEX_TProtoMainData__Descriptor,
                new string[] { "Voltage", "Current", "ChgCap", "DchgCap", "ChgEnergy", "DchgEnergy", "TotalCap", "TotalEng", "StatusSwitchNum",  });
        // LogSerial is the only name at position 30.
        internal__static_SELNEVEX_TProtoLogData__Descriptor = Descriptor.MessageTypes[30];
        internal__static_SELNEVEX_TProtoLogData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoLogData, global::SELNEVEX.TProtoLogData.Builder>(internal__static_SELNEVEX_TProtoLogData__Descriptor,
                new string[] { "LogSerial",  });
        internal__static_SELNEVEX_TProtoFreeData__Descriptor = Descriptor.MessageTypes[31];
        internal__static_SELNEVEX_TProtoFreeData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFreeData, global::SELNEVEX.TProtoFreeData.Builder>(internal__static_SELNEVEX_TProtoFreeData__Descriptor,
                new string[] { "DataSerial",  });
        // Position 32 is the last one read. It matches the 33 field pairs declared above, so no
        // declared pair is left null after the assigner runs.
        internal__static_SELNEVEX_TProtoOneDf__Descriptor = Descriptor.MessageTypes[32];
        internal__static_SELNEVEX_TProtoOneDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoOneDf, global::SELNEVEX.TProtoOneDf.Builder>(internal__static_SELNEVEX_TProtoOneDf__Descriptor,
                new string[] { "TestInfo", "RunInfo", "MainData", "LogData", "FreeData",  });
        // Each run of the assigner starts from a fresh, empty registry.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This class's own registration runs first, then the two dependency classes'. This step
        // adds nothing, so the registry ends up holding only what StepType and Proto.DevInfo put
        // into it.
        RegisterAllExtensions(registry);
        global::SELNEVEX.StepType.RegisterAllExtensions(registry);
        global::SELNEVEX.Proto.DevInfo.RegisterAllExtensions(registry);
        // The registry is handed back to the library as the one to use for extensions that appear
        // in this file's descriptor data.
        return registry;
      };
      // The array supplies the descriptors of the files this one depends on. Reading
      // StepType.Descriptor and Proto.DevInfo.Descriptor runs those classes' static initialization
      // first, so both exist before this build starts. The library checks them against the
      // dependencies listed in the bytes and fails if they differ. It then calls the assigner, so
      // every static field above is set by the time this constructor returns normally.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.StepType.Descriptor, 
          global::SELNEVEX.Proto.DevInfo.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
