// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of StartInfo.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class StartInfo {

    #region Extension registration
    /// <summary>
    /// Leaves the registry it receives unchanged, because the body is empty. The assigner below
    /// still calls it first, before the imported files add their extensions to the same registry,
    /// so the order of registration stays the same for every file.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Holds the descriptor of the message at index 0 of this file's descriptor. Like every field
    /// in this region, it stays null until the assigner in the static constructor fills it. The C#
    /// runtime runs that constructor before any static member of this class is first read, so code
    /// outside the constructor sees these fields already set.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TStartChl__Descriptor;
    /// <summary>
    /// Pairs the message's fields with properties of TStartChl and TStartChl.Builder, using the
    /// names given in the assigner. The library can then read and set fields by descriptor instead
    /// of by a named property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartChl, global::SELNEVEX.TStartChl.Builder> internal__static_SELNEVEX_TStartChl__FieldAccessorTable;
    /// <summary>
    /// Every later descriptor-and-table pair follows the same pattern. The order of the pairs in
    /// this list is free. What must match is the index each pair receives in the assigner, which
    /// has to be the message's position in the embedded descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TStartChlStep__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartChlStep, global::SELNEVEX.TStartChlStep.Builder> internal__static_SELNEVEX_TStartChlStep__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStartInfo, global::SELNEVEX.TPacketStartInfo.Builder> internal__static_SELNEVEX_TPacketStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TStartChlStepResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartChlStepResult, global::SELNEVEX.TStartChlStepResult.Builder> internal__static_SELNEVEX_TStartChlStepResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStartInfo, global::SELNEVEX.TRespStartInfo.Builder> internal__static_SELNEVEX_TRespStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TStartSingleChlInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartSingleChlInfo, global::SELNEVEX.TStartSingleChlInfo.Builder> internal__static_SELNEVEX_TStartSingleChlInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketRemarkInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRemarkInfo, global::SELNEVEX.TPacketRemarkInfo.Builder> internal__static_SELNEVEX_TPacketRemarkInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespRemarkInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespRemarkInfo, global::SELNEVEX.TRespRemarkInfo.Builder> internal__static_SELNEVEX_TRespRemarkInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketSetStepDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSetStepDBC, global::SELNEVEX.TPacketSetStepDBC.Builder> internal__static_SELNEVEX_TPacketSetStepDBC__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespSetStepDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetStepDBC, global::SELNEVEX.TRespSetStepDBC.Builder> internal__static_SELNEVEX_TRespSetStepDBC__FieldAccessorTable;
    /// <summary>
    /// This pair and the one for TRespSetStepDBC belong to messages whose tables are built from
    /// empty name arrays in the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespSetDbc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetDbc, global::SELNEVEX.TRespSetDbc.Builder> internal__static_SELNEVEX_TRespSetDbc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSimStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSimStartInfo, global::SELNEVEX.TProtoSimStartInfo.Builder> internal__static_SELNEVEX_TProtoSimStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoSimData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSimData, global::SELNEVEX.TProtoSimData.Builder> internal__static_SELNEVEX_TProtoSimData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketPutFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPutFile, global::SELNEVEX.TPacketPutFile.Builder> internal__static_SELNEVEX_TPacketPutFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespPutFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespPutFile, global::SELNEVEX.TRespPutFile.Builder> internal__static_SELNEVEX_TRespPutFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TReleaseAirPressureTimeOut__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TReleaseAirPressureTimeOut, global::SELNEVEX.TReleaseAirPressureTimeOut.Builder> internal__static_SELNEVEX_TReleaseAirPressureTimeOut__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TIdleVoltPress__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TIdleVoltPress, global::SELNEVEX.TIdleVoltPress.Builder> internal__static_SELNEVEX_TIdleVoltPress__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoFanCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFanCtrl, global::SELNEVEX.TProtoFanCtrl.Builder> internal__static_SELNEVEX_TProtoFanCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketGlobalPrt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGlobalPrt, global::SELNEVEX.TPacketGlobalPrt.Builder> internal__static_SELNEVEX_TPacketGlobalPrt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespGlobalPrt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGlobalPrt, global::SELNEVEX.TRespGlobalPrt.Builder> internal__static_SELNEVEX_TRespGlobalPrt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketStart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStart, global::SELNEVEX.TPacketStart.Builder> internal__static_SELNEVEX_TPacketStart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespStart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStart, global::SELNEVEX.TRespStart.Builder> internal__static_SELNEVEX_TRespStart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketStartConfirm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStartConfirm, global::SELNEVEX.TPacketStartConfirm.Builder> internal__static_SELNEVEX_TPacketStartConfirm__FieldAccessorTable;
    /// <summary>
    /// This is the last of the 24 pairs, filled from index 23. Adding a message takes a new pair
    /// here and a matching block at the next index in the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespStartConfirm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStartConfirm, global::SELNEVEX.TRespStartConfirm.Builder> internal__static_SELNEVEX_TRespStartConfirm__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the file descriptor that the assigner stored. Reading this property from outside
    /// first runs the static constructor, so such callers never see null. The message list it
    /// exposes is the one the assigner indexes from 0 to 23.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// This backing field is written once, as the very first step of the assigner, and is read
    /// through the property above.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the embedded bytes and passes them to the library together with the descriptors of
    /// the two imported files. The library builds the file descriptor and hands it to the assigner,
    /// which fills every static field above. An exception thrown here, such as a FormatException
    /// from decoding or a failure inside the assigner, surfaces as a TypeInitializationException
    /// and leaves this class unusable for the rest of the application domain.
    /// </summary>
    static StartInfo() {
      // The base64 text is split across many literals only to keep lines short. string.Concat
      // joins them before decoding, so the chunk boundaries mean nothing. Changing any character
      // still changes the serialized descriptor and can make decoding or building fail.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9TdGFydEluZm8ucHJvdG8SB0JUU1BMVVMaHmdvb2dsZS9wcm90b2J1Zi93", 
            "cmFwcGVycy5wcm90bxoNRGJjQmFzZS5wcm90byI5CglUU3RhcnRDaGwSEgoE", 
            "Q2hObxgBIAEoDVIEQ2hObxIYCgdCYXJjb2RlGAIgASgMUgdCYXJjb2RlIlEK", 
            "DVRTdGFydENobFN0ZXASGgoIU3RlcEd1aWQYASABKAxSCFN0ZXBHdWlkEiQK", 
            "A0NocxgCIAMoCzISLkJUU1BMVVMuVFN0YXJ0Q2hsUgNDaHMiXAoQVFBhY2tl", 
            "dFN0YXJ0SW5mbxISCgRHdWlkGAEgASgMUgRHdWlkEjQKCUNoQW5kU3RlcBgC", 
            "IAMoCzIWLkJUU1BMVVMuVFN0YXJ0Q2hsU3RlcFIJQ2hBbmRTdGVwIksKE1RT", 
            "dGFydENobFN0ZXBSZXN1bHQSGgoIU3RlcEd1aWQYASABKAxSCFN0ZXBHdWlk", 
            "EhgKB0lzRXhpc3QYAiABKA1SB0lzRXhpc3QiTAoOVFJlc3BTdGFydEluZm8S", 
            "OgoJQ2hBbmRTdGVwGAEgAygLMhwuQlRTUExVUy5UU3RhcnRDaGxTdGVwUmVz", 
            "dWx0UglDaEFuZFN0ZXAinwEKE1RTdGFydFNpbmdsZUNobEluZm8SFAoFQ2hs", 
            "SUQYASABKA1SBUNobElEEhYKBlJlbWFyaxgCIAEoCVIGUmVtYXJrEhgKB0Ny", 
            "ZWF0b3IYAyABKAlSB0NyZWF0b3ISQAoMQmF0dGVyeU1hc3NGGAQgASgLMhwu", 
            "Z29vZ2xlLnByb3RvYnVmLkRvdWJsZVZhbHVlUgxCYXR0ZXJ5TWFzc0YiwQMK", 
            "EVRQYWNrZXRSZW1hcmtJbmZvEhIKBEd1aWQYASABKAxSBEd1aWQSFgoGUmVt", 
            "YXJrGAIgASgJUgZSZW1hcmsSDgoCU24YAyABKAlSAlNuEhYKBlRlc3RTbhgE", 
            "IAEoCVIGVGVzdFNuEhoKCFN0ZXBOYW1lGAUgASgJUghTdGVwTmFtZRIaCghU", 
            "ZXN0TmFtZRgGIAEoCVIIVGVzdE5hbWUSGAoHQ3JlYXRvchgHIAEoCVIHQ3Jl", 
            "YXRvchIgCgtCYXR0ZXJ5TWFzcxgIIAEoDVILQmF0dGVyeU1hc3MSIgoMQmF0", 
            "dGVyeU1hc3NGGAkgASgBUgxCYXR0ZXJ5TWFzc0YSNgoHQ2hsSW5mbxgKIAMo", 
            "CzIcLkJUU1BMVVMuVFN0YXJ0U2luZ2xlQ2hsSW5mb1IHQ2hsSW5mbxIaCghF", 
            "U1Rlc3RJRBgLIAEoDVIIRVNUZXN0SUQSHAoJRXNEZXZUeXBlGAwgASgNUglF", 
            "c0RldlR5cGUSGAoHRXNEZXZJRBgNIAEoDVIHRXNEZXZJRBIaCghFc1VuaXRJ", 
            "RBgOIAEoDVIIRXNVbml0SUQSGAoHRXNDaGxJRBgPIAEoDVIHRXNDaGxJRCIR", 
            "Cg9UUmVzcFJlbWFya0luZm8i1wIKEVRQYWNrZXRTZXRTdGVwREJDEhIKBEd1", 
            "aWQYASABKAxSBEd1aWQSIAoLQ2FuRGJjQ291bnQYAiABKA1SC0NhbkRiY0Nv", 
            "dW50EiQKDVJzNDg1RGJjQ291bnQYAyABKA1SDVJzNDg1RGJjQ291bnQSHAoJ", 
            "U21idXNQYXRoGAQgASgJUglTbWJ1c1BhdGgSKgoHREJDRGF0YRgFIAMoCzIQ", 
            "LkJUU1BMVVMuREJDSXRlbVIHREJDRGF0YRIwCgpEQkM0ODVEYXRhGAYgAygL", 
            "MhAuQlRTUExVUy5EQkNJdGVtUgpEQkM0ODVEYXRhEjAKCVNtYnVzRGF0YRgH", 
            "IAMoCzISLkJUU1BMVVMuU21idXNJdGVtUglTbWJ1c0RhdGESOAoOQ3VzdG9t", 
            "VmFyR3JvdXAYCCADKAsyEC5CVFNQTFVTLkRCQ0l0ZW1SDkN1c3RvbVZhckdy", 
            "b3VwIhEKD1RSZXNwU2V0U3RlcERCQyINCgtUUmVzcFNldERiYyJ6ChJUUHJv", 
            "dG9TaW1TdGFydEluZm8SGgoIVGltZU1vZGUYASABKA1SCFRpbWVNb2RlEiIK", 
            "DFRpbWVSZWFsVW5pdBgCIAEoDVIMVGltZVJlYWxVbml0EiQKDVZhbHVlUmVh", 
            "bFVuaXQYAyABKA1SDVZhbHVlUmVhbFVuaXQiWwoNVFByb3RvU2ltRGF0YRIW", 
            "CgZTZXJpYWwYASABKA1SBlNlcmlhbBIcCglUaW1lUG9pbnQYAiABKARSCVRp", 
            "bWVQb2ludBIUCgVWYWx1ZRgDIAEoAlIFVmFsdWUixwIKDlRQYWNrZXRQdXRG", 
            "aWxlEhIKBEd1aWQYASABKAxSBEd1aWQSGgoIRmlsZVR5cGUYAiABKA1SCEZp", 
            "bGVUeXBlEhgKB1NpbUd1aWQYAyABKAxSB1NpbUd1aWQSGgoIRmlsZVBhdGgY", 
            "BCABKAlSCEZpbGVQYXRoEh4KCkJsb2NrQ291bnQYBSABKA1SCkJsb2NrQ291", 
            "bnQSHgoKQmxvY2tJbmRleBgGIAEoDVIKQmxvY2tJbmRleBIcCglEYXRhQ291", 
            "bnQYByABKA1SCURhdGFDb3VudBI/CgxTaW1TdGFydEluZm8YCCABKAsyGy5C", 
            "VFNQTFVTLlRQcm90b1NpbVN0YXJ0SW5mb1IMU2ltU3RhcnRJbmZvEjAKB1Np", 
            "bURhdGEYCSADKAsyFi5CVFNQTFVTLlRQcm90b1NpbURhdGFSB1NpbURhdGEi", 
            "agoMVFJlc3BQdXRGaWxlEhoKCEZpbGVUeXBlGAEgASgNUghGaWxlVHlwZRIe", 
            "CgpCbG9ja0NvdW50GAIgASgNUgpCbG9ja0NvdW50Eh4KCkJsb2NrSW5kZXgY", 
            "AyABKA1SCkJsb2NrSW5kZXgiXAoaVFJlbGVhc2VBaXJQcmVzc3VyZVRpbWVP", 
            "dXQSDgoCUDEYASABKAJSAlAxEg4KAlQxGAIgASgNUgJUMRIOCgJQMhgDIAEo", 
            "AlICUDISDgoCVDIYBCABKA1SAlQyIjoKDlRJZGxlVm9sdFByZXNzEhIKBFZv", 
            "bHQYASABKAJSBFZvbHQSFAoFUHJlc3MYAiABKAJSBVByZXNzIkkKDVRQcm90", 
            "b0ZhbkN0cmwSGgoIT3BlblRpbWUYASABKA1SCE9wZW5UaW1lEhwKCUNsb3Nl", 
            "VGltZRgCIAEoDVIJQ2xvc2VUaW1lIvwIChBUUGFja2V0R2xvYmFsUHJ0Ej4K", 
            "C1Byb2Nlc3NUeXBlGAEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh", 
            "bHVlUgtQcm9jZXNzVHlwZRJBCg1GaXJlVGVtcFVwcGVyGAIgASgLMhsuZ29v", 
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDUZpcmVUZW1wVXBwZXISQQoNRmly", 
            "ZVRlbXBMb3dlchgDIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVl", 
            "Ug1GaXJlVGVtcExvd2VyEkUKD0ZpeEVyclZvbHRVcHBlchgEIAEoCzIbLmdv", 
            "b2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg9GaXhFcnJWb2x0VXBwZXISRQoP", 
            "Rml4RXJyVm9sdExvd2VyGAUgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0", 
            "VmFsdWVSD0ZpeEVyclZvbHRMb3dlchJLChJGaXhFcnJBdXhWb2x0VXBwZXIY", 
            "BiABKAsyGy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVISRml4RXJyQXV4", 
            "Vm9sdFVwcGVyEksKEkZpeEVyckF1eFZvbHRMb3dlchgHIAEoCzIbLmdvb2ds", 
            "ZS5wcm90b2J1Zi5GbG9hdFZhbHVlUhJGaXhFcnJBdXhWb2x0TG93ZXISYQoZ", 
            "UmVsZWFzZUFpclByZXNzdXJlVGltZU91dBgIIAEoCzIjLkJUU1BMVVMuVFJl", 
            "bGVhc2VBaXJQcmVzc3VyZVRpbWVPdXRSGVJlbGVhc2VBaXJQcmVzc3VyZVRp", 
            "bWVPdXQSPQoNSWRsZVZvbHRQcmVzcxgJIAEoCzIXLkJUU1BMVVMuVElkbGVW", 
            "b2x0UHJlc3NSDUlkbGVWb2x0UHJlc3MSRAoOUmVjb3JkWmVyb1RpbWUYCiAB", 
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDlJlY29yZFplcm9U", 
            "aW1lEk4KE0NvbW1BYm5vcm1hbFRpbWVvdXQYCyABKAsyHC5nb29nbGUucHJv", 
            "dG9idWYuVUludDMyVmFsdWVSE0NvbW1BYm5vcm1hbFRpbWVvdXQSMAoHRmFu", 
            "Q3RybBgMIAEoCzIWLkJUU1BMVVMuVFByb3RvRmFuQ3RybFIHRmFuQ3RybBJa", 
            "ChlTdGVwU3dpdGNoUHJvdFdoZW5GYW5BYm9yGA0gASgLMhwuZ29vZ2xlLnBy", 
            "b3RvYnVmLlVJbnQzMlZhbHVlUhlTdGVwU3dpdGNoUHJvdFdoZW5GYW5BYm9y", 
            "EmwKIlN0ZXBTd2l0Y2hDb3VudFRpbWVXaGVuUmVjdlh3akRhdGEYDiABKAsy", 
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSIlN0ZXBTd2l0Y2hDb3Vu", 
            "dFRpbWVXaGVuUmVjdlh3akRhdGESRgoPQ0NEZWxheVNhbXBsaW5nGA8gASgL", 
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9DQ0RlbGF5U2FtcGxp", 
            "bmciUQoOVFJlc3BHbG9iYWxQcnQSPwoNUmVzcEdsb2JhbFBydBgBIAEoCzIZ", 
            "LkJUU1BMVVMuVFBhY2tldEdsb2JhbFBydFINUmVzcEdsb2JhbFBydCIiCgxU", 
            "UGFja2V0U3RhcnQSEgoER3VpZBgBIAEoDFIER3VpZCIkCgpUUmVzcFN0YXJ0", 
            "EhYKBlRlc3RJZBgBIAEoDVIGVGVzdElkIkEKE1RQYWNrZXRTdGFydENvbmZp", 
            "cm0SEgoER3VpZBgBIAEoDFIER3VpZBIWCgZUZXN0SWQYAiABKA1SBlRlc3RJ", 
            "ZCIrChFUUmVzcFN0YXJ0Q29uZmlybRIWCgZUZXN0SWQYASABKA1SBlRlc3RJ", 
            "ZGIGcHJvdG8z"));
      // The library calls this delegate once the file descriptor has been built from the bytes and
      // linked to its dependencies. It runs inside the static constructor, so each static field is
      // assigned exactly once. The registry it returns is what the library may use to read the
      // descriptor again with extensions known.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This line must come first. Every following line reads the Descriptor property, which
        // returns this field. Assigning it any later would make Descriptor.MessageTypes throw a
        // NullReferenceException and fail type initialization.
        descriptor = root;
        // MessageTypes lists the top-level messages in the order they appear in the descriptor
        // bytes. Index 0 must therefore be the message that TStartChl stands for. Binding a wrong
        // index gives a table whose names do not fit the descriptor's fields.
        internal__static_SELNEVEX_TStartChl__Descriptor = Descriptor.MessageTypes[0];
        // The name array is paired position by position with the descriptor's fields, so field one
        // is reached through ChNo and field two through Barcode. These strings must match the
        // property names exactly. Renaming a property without changing its string leaves that
        // field without a working accessor. The trailing comma inside the array is allowed by C#
        // and adds no element.
        internal__static_SELNEVEX_TStartChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartChl, global::SELNEVEX.TStartChl.Builder>(internal__static_SELNEVEX_TStartChl__Descriptor,
                new string[] { "ChNo", "Barcode",  });
        // Index 1 repeats the same two steps: descriptor first, then the table built from it. The
        // table constructor reads the descriptor field assigned on the line before, so swapping
        // the two lines would pass it null.
        internal__static_SELNEVEX_TStartChlStep__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TStartChlStep__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartChlStep, global::SELNEVEX.TStartChlStep.Builder>(internal__static_SELNEVEX_TStartChlStep__Descriptor,
                new string[] { "StepGuid", "Chs",  });
        // Index 2 binds TPacketStartInfo. Its names Guid and ChAndStep pair with the descriptor's
        // first and second fields in that order.
        internal__static_SELNEVEX_TPacketStartInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TPacketStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStartInfo, global::SELNEVEX.TPacketStartInfo.Builder>(internal__static_SELNEVEX_TPacketStartInfo__Descriptor,
                new string[] { "Guid", "ChAndStep",  });
        // Index 3 pairs StepGuid and IsExist with the first two fields of TStartChlStepResult. The
        // name StepGuid also appears at index 1, but each table resolves names against its own
        // message class, so the shared spelling causes no conflict.
        internal__static_SELNEVEX_TStartChlStepResult__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TStartChlStepResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartChlStepResult, global::SELNEVEX.TStartChlStepResult.Builder>(internal__static_SELNEVEX_TStartChlStepResult__Descriptor,
                new string[] { "StepGuid", "IsExist",  });
        // This table has a single name, so only the first field of TRespStartInfo is paired with a
        // property.
        internal__static_SELNEVEX_TRespStartInfo__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_TRespStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStartInfo, global::SELNEVEX.TRespStartInfo.Builder>(internal__static_SELNEVEX_TRespStartInfo__Descriptor,
                new string[] { "ChAndStep",  });
        // Index 5 has four names, from ChlID to BatteryMassF, listed in field order.
        internal__static_SELNEVEX_TStartSingleChlInfo__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_TStartSingleChlInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TStartSingleChlInfo, global::SELNEVEX.TStartSingleChlInfo.Builder>(internal__static_SELNEVEX_TStartSingleChlInfo__Descriptor,
                new string[] { "ChlID", "Remark", "Creator", "BatteryMassF",  });
        // This table carries 15 names, the most of any, tied with index 18. Pairing is by
        // position, so dropping a name from the middle would shift every later name onto the wrong
        // field. For example, removing Sn would pair TestSn with the third field.
        internal__static_SELNEVEX_TPacketRemarkInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_TPacketRemarkInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketRemarkInfo, global::SELNEVEX.TPacketRemarkInfo.Builder>(internal__static_SELNEVEX_TPacketRemarkInfo__Descriptor,
                new string[] { "Guid", "Remark", "Sn", "TestSn", "StepName", "TestName", "Creator", "BatteryMass", "BatteryMassF", "ChlInfo", "ESTestID", "EsDevType", "EsDevID", "EsUnitID", "EsChlID",  });
        // An empty array fits a message with no fields. The same holds at indexes 9 and 10. A
        // table is still built and stored, so these messages are set up the same way as the
        // others.
        internal__static_SELNEVEX_TRespRemarkInfo__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_TRespRemarkInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespRemarkInfo, global::SELNEVEX.TRespRemarkInfo.Builder>(internal__static_SELNEVEX_TRespRemarkInfo__Descriptor,
                new string[] {  });
        // Index 8 lists eight names, from Guid to CustomVarGroup, in the order of the descriptor's
        // fields.
        internal__static_SELNEVEX_TPacketSetStepDBC__Descriptor = Descriptor.MessageTypes[8];
        internal__static_SELNEVEX_TPacketSetStepDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketSetStepDBC, global::SELNEVEX.TPacketSetStepDBC.Builder>(internal__static_SELNEVEX_TPacketSetStepDBC__Descriptor,
                new string[] { "Guid", "CanDbcCount", "Rs485DbcCount", "SmbusPath", "DBCData", "DBC485Data", "SmbusData", "CustomVarGroup",  });
        // Index 9 is the first of two consecutive empty tables, matching the empty arrays given
        // here and at index 10.
        internal__static_SELNEVEX_TRespSetStepDBC__Descriptor = Descriptor.MessageTypes[9];
        internal__static_SELNEVEX_TRespSetStepDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetStepDBC, global::SELNEVEX.TRespSetStepDBC.Builder>(internal__static_SELNEVEX_TRespSetStepDBC__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TRespSetDbc__Descriptor = Descriptor.MessageTypes[10];
        internal__static_SELNEVEX_TRespSetDbc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespSetDbc, global::SELNEVEX.TRespSetDbc.Builder>(internal__static_SELNEVEX_TRespSetDbc__Descriptor,
                new string[] {  });
        // Index 11 has three names: TimeMode, TimeRealUnit and ValueRealUnit.
        internal__static_SELNEVEX_TProtoSimStartInfo__Descriptor = Descriptor.MessageTypes[11];
        internal__static_SELNEVEX_TProtoSimStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSimStartInfo, global::SELNEVEX.TProtoSimStartInfo.Builder>(internal__static_SELNEVEX_TProtoSimStartInfo__Descriptor,
                new string[] { "TimeMode", "TimeRealUnit", "ValueRealUnit",  });
        // Index 12 pairs Serial, TimePoint and Value with the three fields of TProtoSimData.
        internal__static_SELNEVEX_TProtoSimData__Descriptor = Descriptor.MessageTypes[12];
        internal__static_SELNEVEX_TProtoSimData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoSimData, global::SELNEVEX.TProtoSimData.Builder>(internal__static_SELNEVEX_TProtoSimData__Descriptor,
                new string[] { "Serial", "TimePoint", "Value",  });
        // Index 13 has nine names. SimStartInfo and SimData come last, so they pair with the
        // descriptor's eighth and ninth fields.
        internal__static_SELNEVEX_TPacketPutFile__Descriptor = Descriptor.MessageTypes[13];
        internal__static_SELNEVEX_TPacketPutFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPutFile, global::SELNEVEX.TPacketPutFile.Builder>(internal__static_SELNEVEX_TPacketPutFile__Descriptor,
                new string[] { "Guid", "FileType", "SimGuid", "FilePath", "BlockCount", "BlockIndex", "DataCount", "SimStartInfo", "SimData",  });
        // Index 14 reuses the names FileType, BlockCount and BlockIndex from the index 13 table.
        // Here they bind to TRespPutFile's own properties, in its own field order.
        internal__static_SELNEVEX_TRespPutFile__Descriptor = Descriptor.MessageTypes[14];
        internal__static_SELNEVEX_TRespPutFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespPutFile, global::SELNEVEX.TRespPutFile.Builder>(internal__static_SELNEVEX_TRespPutFile__Descriptor,
                new string[] { "FileType", "BlockCount", "BlockIndex",  });
        // Index 15 has the four short names P1, T1, P2 and T2. They must stay exactly as written,
        // because the library looks them up as property names.
        internal__static_SELNEVEX_TReleaseAirPressureTimeOut__Descriptor = Descriptor.MessageTypes[15];
        internal__static_SELNEVEX_TReleaseAirPressureTimeOut__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TReleaseAirPressureTimeOut, global::SELNEVEX.TReleaseAirPressureTimeOut.Builder>(internal__static_SELNEVEX_TReleaseAirPressureTimeOut__Descriptor,
                new string[] { "P1", "T1", "P2", "T2",  });
        // Index 16 pairs Volt and Press with the two fields of TIdleVoltPress.
        internal__static_SELNEVEX_TIdleVoltPress__Descriptor = Descriptor.MessageTypes[16];
        internal__static_SELNEVEX_TIdleVoltPress__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TIdleVoltPress, global::SELNEVEX.TIdleVoltPress.Builder>(internal__static_SELNEVEX_TIdleVoltPress__Descriptor,
                new string[] { "Volt", "Press",  });
        // Index 17 pairs OpenTime and CloseTime with the two fields of TProtoFanCtrl.
        internal__static_SELNEVEX_TProtoFanCtrl__Descriptor = Descriptor.MessageTypes[17];
        internal__static_SELNEVEX_TProtoFanCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoFanCtrl, global::SELNEVEX.TProtoFanCtrl.Builder>(internal__static_SELNEVEX_TProtoFanCtrl__Descriptor,
                new string[] { "OpenTime", "CloseTime",  });
        // Index 18 holds 15 names in field order. For example, ReleaseAirPressureTimeOut is the
        // eighth name and pairs with the eighth field; FanCtrl is the twelfth and pairs with the
        // twelfth.
        internal__static_SELNEVEX_TPacketGlobalPrt__Descriptor = Descriptor.MessageTypes[18];
        internal__static_SELNEVEX_TPacketGlobalPrt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGlobalPrt, global::SELNEVEX.TPacketGlobalPrt.Builder>(internal__static_SELNEVEX_TPacketGlobalPrt__Descriptor,
                new string[] { "ProcessType", "FireTempUpper", "FireTempLower", "FixErrVoltUpper", "FixErrVoltLower", "FixErrAuxVoltUpper", "FixErrAuxVoltLower", "ReleaseAirPressureTimeOut", "IdleVoltPress", "RecordZeroTime", "CommAbnormalTimeout", "FanCtrl", "StepSwitchProtWhenFanAbor", "StepSwitchCountTimeWhenRecvXwjData", "CCDelaySampling",  });
        // Index 19 has one name, RespGlobalPrt, bound to the single field of TRespGlobalPrt.
        internal__static_SELNEVEX_TRespGlobalPrt__Descriptor = Descriptor.MessageTypes[19];
        internal__static_SELNEVEX_TRespGlobalPrt__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGlobalPrt, global::SELNEVEX.TRespGlobalPrt.Builder>(internal__static_SELNEVEX_TRespGlobalPrt__Descriptor,
                new string[] { "RespGlobalPrt",  });
        // Indexes 20 to 23 close the list. Each of their tables carries Guid, TestId or both.
        internal__static_SELNEVEX_TPacketStart__Descriptor = Descriptor.MessageTypes[20];
        internal__static_SELNEVEX_TPacketStart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStart, global::SELNEVEX.TPacketStart.Builder>(internal__static_SELNEVEX_TPacketStart__Descriptor,
                new string[] { "Guid",  });
        // Index 21 pairs TestId with the only field of TRespStart. Index 23 does the same for
        // TRespStartConfirm.
        internal__static_SELNEVEX_TRespStart__Descriptor = Descriptor.MessageTypes[21];
        internal__static_SELNEVEX_TRespStart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStart, global::SELNEVEX.TRespStart.Builder>(internal__static_SELNEVEX_TRespStart__Descriptor,
                new string[] { "TestId",  });
        // Index 22 lists Guid before TestId, so Guid pairs with the first field and TestId with
        // the second.
        internal__static_SELNEVEX_TPacketStartConfirm__Descriptor = Descriptor.MessageTypes[22];
        internal__static_SELNEVEX_TPacketStartConfirm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStartConfirm, global::SELNEVEX.TPacketStartConfirm.Builder>(internal__static_SELNEVEX_TPacketStartConfirm__Descriptor,
                new string[] { "Guid", "TestId",  });
        // Index 23 is read last, so the built descriptor must list at least 24 messages or this
        // line throws, failing type initialization.
        internal__static_SELNEVEX_TRespStartConfirm__Descriptor = Descriptor.MessageTypes[23];
        internal__static_SELNEVEX_TRespStartConfirm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStartConfirm, global::SELNEVEX.TRespStartConfirm.Builder>(internal__static_SELNEVEX_TRespStartConfirm__Descriptor,
                new string[] { "TestId",  });
        // Creates a fresh registry instead of returning null, so the library receives one that
        // holds the extensions of this file and of both imported files.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Registers the extensions of the two imported files into the same registry. These two
        // calls mirror the two dependency descriptors passed below. A new import needs both a call
        // here and an entry in that array.
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        global::SELNEVEX.DbcBase.RegisterAllExtensions(registry);
        // Returning the registry lets the library parse the descriptor bytes again with these
        // extensions known. Every static field has already been assigned by the time this return
        // runs.
        return registry;
      };
      // Parses the bytes into a FileDescriptor, links it against the dependency descriptors, and
      // then calls the assigner. The array must hold the descriptors of the files this one
      // imports, and their Descriptor properties are read here before this descriptor is built.
      // The trailing comma adds no third element.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::google.protobuf.Wrappers.Descriptor, 
          global::SELNEVEX.DbcBase.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
