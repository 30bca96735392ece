/*
 * Builds the protobuf runtime metadata for twelve PLC status message types, once per process, from
 * a serialized file descriptor embedded in the static constructor. The Base64 text is decoded to
 * bytes. Those bytes go, together with the Wrappers file descriptor they depend on, to
 * FileDescriptor.InternalBuildGeneratedFileFrom, which parses them and calls back into an assigner
 * delegate. The delegate stores the resulting file descriptor and picks each message descriptor
 * out of MessageTypes by position. It pairs each one with a FieldAccessorTable that names the C#
 * properties for that message's fields. The internal static fields are written only inside that
 * callback, so they hold values only after the static constructor has run, and touching any static
 * member of the class triggers it.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  /// <summary>
  /// Marks the class as non-user code, so a debugger's default stepping passes over the static
  /// constructor and the assigner instead of stopping inside them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlcStatusInfo {
  #region Extension registration
    /// <summary>
    /// The body is empty, so it adds nothing to the registry it receives. The assigner calls it
    /// before the Wrappers registration, so the registry handed back to the library carries only
    /// what that dependency adds.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Receives MessageTypes[0] inside the assigner and is null before then; each following
    /// descriptor field takes the next position in turn, up to 11 for the N128 message.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketPlcStatus__Descriptor;
    /// <summary>
    /// Lookup table the library's generic, descriptor-driven field access uses for TPacketPlcStatus
    /// and its Builder; it is built from the descriptor above and seven property names.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPlcStatus, global::SELNEVEX.TPacketPlcStatus.Builder> internal__static_SELNEVEX_TPacketPlcStatus__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[1]; the table on the next line pairs it with two names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcStatus_Air__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_Air, global::SELNEVEX.TProtoPlcStatus_Air.Builder> internal__static_SELNEVEX_TProtoPlcStatus_Air__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[2]; its table pairs twenty property names with this descriptor's
    /// fields.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAirStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAirStatus, global::SELNEVEX.TProtoAirStatus.Builder> internal__static_SELNEVEX_TProtoAirStatus__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[3]; paired with ten names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAirWholeStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAirWholeStatus, global::SELNEVEX.TProtoAirWholeStatus.Builder> internal__static_SELNEVEX_TProtoAirWholeStatus__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[4]; paired with two names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcStatus_AU__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_AU, global::SELNEVEX.TProtoPlcStatus_AU.Builder> internal__static_SELNEVEX_TProtoPlcStatus_AU__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[5]; paired with ten names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAUStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAUStatus, global::SELNEVEX.TProtoAUStatus.Builder> internal__static_SELNEVEX_TProtoAUStatus__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[6]; paired with thirty names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoAUStatusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAUStatusItem, global::SELNEVEX.TProtoAUStatusItem.Builder> internal__static_SELNEVEX_TProtoAUStatusItem__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[7]; paired with a single name.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcStatus_MTW__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_MTW, global::SELNEVEX.TProtoPlcStatus_MTW.Builder> internal__static_SELNEVEX_TProtoPlcStatus_MTW__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[8]; paired with 67 names, the largest table in this class.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoMTWStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMTWStatus, global::SELNEVEX.TProtoMTWStatus.Builder> internal__static_SELNEVEX_TProtoMTWStatus__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[9]; paired with twelve names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcStatus_N2__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_N2, global::SELNEVEX.TProtoPlcStatus_N2.Builder> internal__static_SELNEVEX_TProtoPlcStatus_N2__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[10]; paired with three names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcN2Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcN2Value, global::SELNEVEX.TProtoPlcN2Value.Builder> internal__static_SELNEVEX_TProtoPlcN2Value__FieldAccessorTable;
    /// <summary>
    /// Receives MessageTypes[11], the last message position used; paired with 21 names.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoPlcStatus_N128__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_N128, global::SELNEVEX.TProtoPlcStatus_N128.Builder> internal__static_SELNEVEX_TProtoPlcStatus_N128__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this, or any other static member, first runs the static constructor, so callers
    /// never see null. If that constructor threw, the runtime raises TypeInitializationException on
    /// this read and on every later one.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the first statement of the assigner. Descriptor returns it without a lock
    /// because the runtime runs the static constructor once and makes other threads wait until it
    /// finishes.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs the whole build exactly once per application domain, in a fixed order. The descriptor
    /// bytes are decoded first, then the assigner is defined but not yet invoked. Both are then
    /// handed to the library, which invokes the assigner synchronously after it has built the file
    /// descriptor.
    /// </summary>
    static PlcStatusInfo() {
      // The Base64 pieces are joined by string.Concat and decoded into the serialized descriptor.
      // A malformed piece makes FromBase64String throw FormatException, which surfaces as a type
      // initialization failure. The message positions and property name lists below depend on the
      // order of messages and fields in these bytes, so the two must change together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNQbGNTdGF0dXNJbmZvLnByb3RvEgdCVFNQTFVTGh5nb29nbGUvcHJvdG9i",
            "dWYvd3JhcHBlcnMucHJvdG8izgIKEFRQYWNrZXRQbGNTdGF0dXMSGAoHUGxj",
            "VHlwZRgBIAEoDVIHUGxjVHlwZRIeCgpDb21tU3RhdHVzGAIgASgNUgpDb21t",
            "U3RhdHVzEi0KAk4yGAMgASgLMhsuQlRTUExVUy5UUHJvdG9QbGNTdGF0dXNf",
            "TjJIAFICTjISMwoETjEyOBgEIAEoCzIdLkJUU1BMVVMuVFByb3RvUGxjU3Rh",
            "dHVzX04xMjhIAFIETjEyOBIwCgNNVFcYBSABKAsyHC5CVFNQTFVTLlRQcm90",
            "b1BsY1N0YXR1c19NVFdIAFIDTVRXEi0KAkFVGAYgASgLMhsuQlRTUExVUy5U",
            "UHJvdG9QbGNTdGF0dXNfQVVIAFICQVUSMAoDQWlyGAcgASgLMhwuQlRTUExV",
            "Uy5UUHJvdG9QbGNTdGF0dXNfQWlySABSA0FpckIJCgdUU3RhdHVzInYKE1RQ",
            "cm90b1BsY1N0YXR1c19BaXISMwoFV2hvbGUYASABKAsyHS5CVFNQTFVTLlRQ",
            "cm90b0Fpcldob2xlU3RhdHVzUgVXaG9sZRIqCgNGaXgYAiADKAsyGC5CVFNQ",
            "TFVTLlRQcm90b0FpclN0YXR1c1IDRml4IqcICg9UUHJvdG9BaXJTdGF0dXMS",
            "GgoIRml4TGV2ZWwYASABKA1SCEZpeExldmVsEhYKBkluVHJheRgCIAMoDVIG",
            "SW5UcmF5EhgKB0hhc1RyYXkYAyADKA1SB0hhc1RyYXkSRAoOQ3lsaW5kZXJG",
            "b3JlSW4YBCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDkN5",
            "bGluZGVyRm9yZUluEkQKDkN5bGluZGVyQmFja0luGAUgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUg5DeWxpbmRlckJhY2tJbhJCCg1TbW9r",
            "ZVBhcnRpY2xzGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "Ug1TbW9rZVBhcnRpY2xzEjwKClNtb2tlU2NvcGUYByABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSClNtb2tlU2NvcGUSOgoJRG9vclN0YXRl",
            "GAggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglEb29yU3Rh",
            "dGUSTAoSQ3lsaW5kZXJQb3dlclN0YXRlGAkgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUhJDeWxpbmRlclBvd2VyU3RhdGUSPgoLV3p5QWly",
            "U3RhdGUYCiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC1d6",
            "eUFpclN0YXRlEj4KC0xvd0FpclN0YXRlGAsgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgtMb3dBaXJTdGF0ZRJACgxIaWdoQWlyU3RhdGUY",
            "DCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDEhpZ2hBaXJT",
            "dGF0ZRI6CglJc1RyYXlUb3AYDSABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSCUlzVHJheVRvcBI6CglBdXRvU3RhdGUYDiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSCUF1dG9TdGF0ZRI8CgpMaWdodFN0",
            "YXRlGA8gASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpMaWdo",
            "dFN0YXRlEkAKDFNwcmF5UmVxdWVzdBgQIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIMU3ByYXlSZXF1ZXN0EiAKC05lZ0FpclZhbHVlGBEg",
            "AygCUgtOZWdBaXJWYWx1ZRIYCgdFbnZUZW1wGBIgAygCUgdFbnZUZW1wEh4K",
            "Ck9wdGlvblR5cGUYEyADKA1SCk9wdGlvblR5cGUSGAoHRXJyQ29kZRgUIAMo",
            "DVIHRXJyQ29kZSKcBQoUVFByb3RvQWlyV2hvbGVTdGF0dXMSQgoNTmVhckZp",
            "cmVBbGFybRgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIN",
            "TmVhckZpcmVBbGFybRI+CgtGaXhBYm5vcm1hbBgCIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVILRml4QWJub3JtYWwSRgoPV2hvbGVEb29y",
            "U3RhdHVzGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9X",
            "aG9sZURvb3JTdGF0dXMSPAoKV2hvbGVIZWFydBgEIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVIKV2hvbGVIZWFydBJECg5XaG9sZUF1dG9T",
            "dGF0ZRgFIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOV2hv",
            "bGVBdXRvU3RhdGUSQAoMV2hvbGVQcm90ZWN0GAYgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUgxXaG9sZVByb3RlY3QSOgoJU3lzdGVtUnVu",
            "GAcgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglTeXN0ZW1S",
            "dW4SMAoETW9kZRgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIETW9kZRI8CgpBbGFybVJlc2V0GAkgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUgpBbGFybVJlc2V0EkYKD09ubGluZURldGVjdGlvbhgK",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIPT25saW5lRGV0",
            "ZWN0aW9uInIKElRQcm90b1BsY1N0YXR1c19BVRIpCgNGaXgYASADKAsyFy5C",
            "VFNQTFVTLlRQcm90b0FVU3RhdHVzUgNGaXgSMQoHQ29sZEZpeBgCIAMoCzIX",
            "LkJUU1BMVVMuVFByb3RvQVVTdGF0dXNSB0NvbGRGaXgiywIKDlRQcm90b0FV",
            "U3RhdHVzEhoKCEZpeExldmVsGAEgASgNUghGaXhMZXZlbBIzCgZTdGF0dXMY",
            "AiADKAsyGy5CVFNQTFVTLlRQcm90b0FVU3RhdHVzSXRlbVIGU3RhdHVzEhIK",
            "BFRlbXAYAyADKAJSBFRlbXASHAoJUmVhbFByZXNzGAQgAygCUglSZWFsUHJl",
            "c3MSGgoIU2V0UHJlc3MYBSADKAJSCFNldFByZXNzEhgKB0JhckNvZGUYByAD",
            "KAxSB0JhckNvZGUSIAoLQmF0U2VyaWFsTm8YCCADKA1SC0JhdFNlcmlhbE5v",
            "EiAKC0ZpeENvbWVGcm9tGAYgAygNUgtGaXhDb21lRnJvbRIiCgxMb2NhdGlv",
            "bkFkZHIYCSADKA1SDExvY2F0aW9uQWRkchIYCgdTZXRUZW1wGAogAygCUgdT",
            "ZXRUZW1wIrgOChJUUHJvdG9BVVN0YXR1c0l0ZW0SOgoJUnVuU3RhdHVzGAEg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglSdW5TdGF0dXMS",
            "NgoHUmVxdWVzdBgCIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIHUmVxdWVzdBI8CgpXb3JrRmluaXNoGAMgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgpXb3JrRmluaXNoEjYKB1JlcVN0b3AYBCABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSB1JlcVN0b3ASMgoFTW92",
            "ZTIYBSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSBU1vdmUy",
            "Ej4KC1Ntb2tlQWxhcm0xGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUgtTbW9rZUFsYXJtMRI4CghNYXRlcmlhbBgHIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIITWF0ZXJpYWwSQAoMRml4VGVtcFJh",
            "bmdlGAggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxGaXhU",
            "ZW1wUmFuZ2USPAoKUHJlc3NBbGFybRgJIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIKUHJlc3NBbGFybRIyCgVBbGxORxgKIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIFQWxsTkcSPgoLUHJlc3NDaGFu",
            "Z2UYCyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC1ByZXNz",
            "Q2hhbmdlEjwKCkF1dG9TdGF0dXMYDCABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSCkF1dG9TdGF0dXMSOgoJUG93ZXJDYWxpGA0gASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglQb3dlckNhbGkSPgoLVGVz",
            "dGluZ0FkZHIYDiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "C1Rlc3RpbmdBZGRyEj4KC0JhckNvZGVCaW5kGA8gASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUgtCYXJDb2RlQmluZBI6CglGaXhTaGllbGQY",
            "ECABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZpeFNoaWVs",
            "ZBJCCg1TbW9rZUFsYXJtT3BwGBEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUg1TbW9rZUFsYXJtT3BwEjoKCUZpeFN0YXR1cxgSIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJRml4U3RhdHVzEkYKD0Zp",
            "eFRlbXBSYW5nZU9wcBgTIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIPRml4VGVtcFJhbmdlT3BwEjIKBUhlYXJ0GBQgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUgVIZWFydBI6CglGb3JtNVZlcnIYFSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZvcm01VmVychI6",
            "CglGaXJlQWxhcm0YFiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSCUZpcmVBbGFybRJACgxGaXhEb29yQ2xvc2UYFyABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSDEZpeERvb3JDbG9zZRI2CgdGaXhPcGVu",
            "GBggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgdGaXhPcGVu",
            "EjwKCldob2xlRXJyb3IYGSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSCldob2xlRXJyb3ISPgoLU21va2VBbGFybTIYGiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSC1Ntb2tlQWxhcm0yEkAKDE1FU0Zp",
            "cmVBbGFybRgbIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIM",
            "TUVTRmlyZUFsYXJtEj4KC0ZpeFJlcVNwcmF5GBwgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUgtGaXhSZXFTcHJheRI2CgdUdXJuQ2FwGB0g",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgdUdXJuQ2FwEjoK",
            "CUZhblN0YXR1cxgeIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIJRmFuU3RhdHVzIkEKE1RQcm90b1BsY1N0YXR1c19NVFcSKgoDRml4GAEg",
            "AygLMhguQlRTUExVUy5UUHJvdG9NVFdTdGF0dXNSA0ZpeCKNHwoPVFByb3Rv",
            "TVRXU3RhdHVzEhoKCEZpeExldmVsGAEgASgNUghGaXhMZXZlbBIaCghTZXRQ",
            "cmVzcxgCIAMoAlIIU2V0UHJlc3MSHAoJUmVhbFByZXNzGAMgAygCUglSZWFs",
            "UHJlc3MSPAoKQXV0b1N0YXR1cxgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIKQXV0b1N0YXR1cxI6CglGaXhTaGllbGQYBSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZpeFNoaWVsZBI8CgpTbW9r",
            "ZUFsYXJtGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpT",
            "bW9rZUFsYXJtEjoKCUZpeFN0YXR1cxgHIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIJRml4U3RhdHVzEjgKCE1hdGVyaWFsGAggASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghNYXRlcmlhbBJACgxGaXhU",
            "ZW1wUmFuZ2UYCSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "DEZpeFRlbXBSYW5nZRI2CgdSZXF1ZXN0GAogASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgdSZXF1ZXN0EiAKC1ByZXNzQ2hhbmdlGAsgAygN",
            "UgtQcmVzc0NoYW5nZRIeCgpXb3JrRmluaXNoGAwgAygNUgpXb3JrRmluaXNo",
            "EhQKBUhlYXJ0GA0gAygNUgVIZWFydBIcCglSdW5TdGF0dXMYDiADKA1SCVJ1",
            "blN0YXR1cxI+CgtDYWxpVHJpZ2dlchgPIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVILQ2FsaVRyaWdnZXISPAoKQ2FsaUZpbmlzaBgQIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKQ2FsaUZpbmlzaBJA",
            "CgxQcmVzc0VyclN0b3AYESABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSDFByZXNzRXJyU3RvcBIUCgVNb3ZlMhgSIAMoDVIFTW92ZTISHAoJ",
            "RmFuU3RhdHVzGBMgAygNUglGYW5TdGF0dXMSOAoIRm9yZWNhc3QYFCABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCEZvcmVjYXN0EkQKDlNw",
            "b3RDaGVja1N0YXJ0GBUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUg5TcG90Q2hlY2tTdGFydBJGCg9TcG90Q2hlY2tSZXN1bHQYFiABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSD1Nwb3RDaGVja1Jlc3Vs",
            "dBJECg5TcG90Q2hlY2tEb2luZxgXIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIOU3BvdENoZWNrRG9pbmcSQgoNVGVtcEhlYXJ0U3RvcBgY",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVINVGVtcEhlYXJ0",
            "U3RvcBI+CgtGaXhQb2xhcml0eRgZIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVILRml4UG9sYXJpdHkSSAoQRml4QWJub3JtYWxBbGFybRga",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIQRml4QWJub3Jt",
            "YWxBbGFybRJMChJQYXJ0aWNsZVNtb2tlQWxhcm0YGyABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSElBhcnRpY2xlU21va2VBbGFybRJACgxD",
            "T1Ntb2tlQWxhcm0YHCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSDENPU21va2VBbGFybRI6CglBbGxvd0ZlZWQYHSABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSCUFsbG93RmVlZBI+CgtWb2xDdXJDaGVj",
            "axgeIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILVm9sQ3Vy",
            "Q2hlY2sSOAoIRmlyZTEyMzAYHyABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSCEZpcmUxMjMwEkQKDkZpcmVTcHJheVN0YXJ0GCAgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg5GaXJlU3ByYXlTdGFydBIY",
            "CgdFbnZUZW1wGCEgAygCUgdFbnZUZW1wEkoKEVN5c0FpclByZXNzU3RhdHVz",
            "GCIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhFTeXNBaXJQ",
            "cmVzc1N0YXR1cxJSChVTbW9rZUV4aGF1c3RGYW5TdGF0dXMYIyABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSFVNtb2tlRXhoYXVzdEZhblN0",
            "YXR1cxJMChJMaWdodEFjdGl2YXRTdGF0dXMYJCABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSEkxpZ2h0QWN0aXZhdFN0YXR1cxJECg5Vcmdl",
            "bnRQb3dlcm9mZhglIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIOVXJnZW50UG93ZXJvZmYSRgoPTmVlZGxlQmVkU3RhdHVzGCYgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9OZWVkbGVCZWRTdGF0dXMS",
            "JgoOTmVlZGxlQmVkRXZlbnQYJyADKA1SDk5lZWRsZUJlZEV2ZW50EjwKClRy",
            "YXlTdGF0dXMYKCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "ClRyYXlTdGF0dXMSOgoJRmlyZVNwYXJ5GCkgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUglGaXJlU3BhcnkSRAoORmlyZVNwYXJ5RmF1bHQY",
            "KiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDkZpcmVTcGFy",
            "eUZhdWx0EjoKCUNvbVN0YXR1cxgrIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIJQ29tU3RhdHVzEkQKDk5lZWRsZUJlZENsb3NlGCwgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg5OZWVkbGVCZWRDbG9z",
            "ZRI6CglGaXJlTGV2ZWwYLSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSCUZpcmVMZXZlbBI+CgtWb2xTdWRkZW5seRguIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILVm9sU3VkZGVubHkSTgoTU2luZ2xl",
            "Q2VsbFRlbXBBbGFybRgvIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVITU2luZ2xlQ2VsbFRlbXBBbGFybRJMChJNdWx0aUNlbGxUZW1wQWxh",
            "cm0YMCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSEk11bHRp",
            "Q2VsbFRlbXBBbGFybRJYChhTaW5nbGVDZWxsRWFybHlUZW1wQWxhcm0YMSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSGFNpbmdsZUNlbGxF",
            "YXJseVRlbXBBbGFybRJACgxGaXhBYm5vclN0b3AYMiABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSDEZpeEFibm9yU3RvcBIyCgVNb3ZlMRgz",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIFTW92ZTESNgoH",
            "VHVybkNhcBg0IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIH",
            "VHVybkNhcBI+CgtHbG9iYWxWb2xVcBg1IAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVILR2xvYmFsVm9sVXASPAoKQWNjZXNzRG9vchg2IAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKQWNjZXNzRG9vchJA",
            "CgxUZW1wQ2hhbmdlT0sYNyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSDFRlbXBDaGFuZ2VPSxJCCg1QcmVzc0NoYW5nZU9LGDggASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg1QcmVzc0NoYW5nZU9LEkYK",
            "D1B1c2hQb2xsSW5QbGFjZRg5IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIPUHVzaFBvbGxJblBsYWNlEkIKDVB1c2hQb2xsUmVzZXQYOiAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDVB1c2hQb2xsUmVz",
            "ZXQSGAoHTGFtVGVtcBg7IAMoAlIHTGFtVGVtcBImCg5JbnNwZWN0aW9uVGVt",
            "cBg8IAMoAlIOSW5zcGVjdGlvblRlbXASOAoIQ2hsRXJyb3IYPSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCENobEVycm9yEjwKClRyYXlT",
            "aGllbGQYPiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSClRy",
            "YXlTaGllbGQSPAoKQ2hsNVZFcnJvchg/IAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIKQ2hsNVZFcnJvchI+CgtBaXJQcmVzc3VyZRhAIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILQWlyUHJlc3N1cmUS",
            "RAoOVmFjdXVtQ3RybEluZm8YQSABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSDlZhY3V1bUN0cmxJbmZvEjwKCkNhbGlTdGF0dXMYQiABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCkNhbGlTdGF0dXMSPAoK",
            "Q2FsaVJlc3VsdBhDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIKQ2FsaVJlc3VsdCL3AgoSVFByb3RvUGxjU3RhdHVzX04yEhYKBlRyYXlJ",
            "bhgBIAEoDVIGVHJheUluEh4KCkN5bGluZGVySW4YAiABKA1SCkN5bGluZGVy",
            "SW4SIAoLQ3lsaW5kZXJPdXQYAyABKA1SC0N5bGluZGVyT3V0EhwKCVNtb2tl",
            "V2FybRgEIAEoDVIJU21va2VXYXJtEhAKA1daWRgFIAEoDVIDV1pZEhgKB0hp",
            "Z2hBaXIYBiABKA1SB0hpZ2hBaXISFgoGTG93QWlyGAcgASgNUgZMb3dBaXIS",
            "HgoKUHJlc3NTdGF0ZRgIIAEoDVIKUHJlc3NTdGF0ZRIcCglEb29yU3RhdGUY",
            "CSABKA1SCURvb3JTdGF0ZRIYCgdIYXNUcmF5GAogASgNUgdIYXNUcmF5EhwK",
            "CUNvbVN0YXR1cxgLIAEoDVIJQ29tU3RhdHVzEi8KBXZhbHVlGAwgAygLMhku",
            "QlRTUExVUy5UUHJvdG9QbGNOMlZhbHVlUgV2YWx1ZSJ8ChBUUHJvdG9QbGNO",
            "MlZhbHVlEiIKDGxhc3RDdHJsVHlwZRgBIAEoDVIMbGFzdEN0cmxUeXBlEiAK",
            "C05lZ1ByZXNzVmFsGAIgASgNUgtOZWdQcmVzc1ZhbBIiCgxGaXJlV2FybVRl",
            "bXAYAyABKA1SDEZpcmVXYXJtVGVtcCLkBAoUVFByb3RvUGxjU3RhdHVzX04x",
            "MjgSHgoKQ2xhbXBTdGF0ZRgBIAEoDVIKQ2xhbXBTdGF0ZRIYCgdDbGFtcElu",
            "GAIgASgNUgdDbGFtcEluEhoKCENvbGQySG90GAMgASgNUghDb2xkMkhvdBIa",
            "CghIb3QyQ29sZBgEIAEoDVIISG90MkNvbGQSHgoKUmVxUHJvY2VzcxgFIAEo",
            "DVIKUmVxUHJvY2VzcxIWCgZGb3JtYXQYBiABKA1SBkZvcm1hdBIcCglDb21T",
            "dGF0dXMYByABKA1SCUNvbVN0YXR1cxIeCgpBdXRvU3RhdHVzGAggASgNUgpB",
            "dXRvU3RhdHVzEhQKBVNyY05vGAkgASgNUgVTcmNObxIYCgdTY2FuQmFyGAog",
            "ASgMUgdTY2FuQmFyEhYKBlNoaWVsZBgLIAEoDVIGU2hpZWxkEhoKCFRlbXBX",
            "YXJtGAwgASgNUghUZW1wV2FybRIgCgtQcmVzc0NoYW5nZRgNIAEoDVILUHJl",
            "c3NDaGFuZ2USHgoKV29ya0ZpbmlzaBgOIAEoDVIKV29ya0ZpbmlzaBIWCgZI",
            "YXNCYXQYDyABKA1SBkhhc0JhdBIWCgZtb3ZlMTIYECABKA1SBm1vdmUxMhIg",
            "CgtGb3JtYXRPckNhcBgRIAEoDVILRm9ybWF0T3JDYXASFgoGbW92ZTIyGBIg",
            "ASgNUgZtb3ZlMjISFAoFQWxsTkcYEyABKA1SBUFsbE5HEhoKCEJhckxlZ2Fs",
            "GBQgASgNUghCYXJMZWdhbBIiCgxQcmVDb21wbGV0ZWQYFSABKA1SDFByZUNv",
            "bXBsZXRlZCpVChNUUHJvdG9QbGNTdGF0dXNUeXBlEgoKBnBwc3ROMhAAEgwK",
            "CHBwc3ROMTI4EAESCwoHcHBzdE1UVxACEgoKBnBwc3RBVRADEgsKB3Bwc3RB",
            "aXIQBGIGcHJvdG8z"));
      // Callback the library invokes with the freshly built file descriptor. It fills every
      // internal field of this class and returns the ExtensionRegistry the library uses to finish
      // the build.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first because every later line reads Descriptor, which returns this field.
        // With this line moved below the next one, Descriptor.MessageTypes would dereference null.
        descriptor = root;
        // Message positions are taken by index in the order the serialized file declares its
        // messages. Reordering messages in the bytes without updating the indices 0 through 11
        // here would bind each accessor table to the wrong descriptor.
        internal__static_SELNEVEX_TPacketPlcStatus__Descriptor = Descriptor.MessageTypes[0];
        // Names are paired by position with the descriptor's field list. With seven names,
        // "PlcType" goes with the first field and "Air" with the seventh. The library finds
        // members on TPacketPlcStatus and its Builder by these names, so renaming a property means
        // renaming it here too.
        internal__static_SELNEVEX_TPacketPlcStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketPlcStatus, global::SELNEVEX.TPacketPlcStatus.Builder>(internal__static_SELNEVEX_TPacketPlcStatus__Descriptor,
                new string[] { "PlcType", "CommStatus", "N2", "N128", "MTW", "AU", "Air", });
        // Position 1; Whole is paired with this message's first field and Fix with its second.
        internal__static_SELNEVEX_TProtoPlcStatus_Air__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TProtoPlcStatus_Air__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_Air, global::SELNEVEX.TProtoPlcStatus_Air.Builder>(internal__static_SELNEVEX_TProtoPlcStatus_Air__Descriptor,
                new string[] { "Whole", "Fix", });
        // Position 2, with twenty names from FixLevel through ErrCode. The count and order must
        // match this descriptor's field list, or later names land on the wrong fields.
        internal__static_SELNEVEX_TProtoAirStatus__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TProtoAirStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAirStatus, global::SELNEVEX.TProtoAirStatus.Builder>(internal__static_SELNEVEX_TProtoAirStatus__Descriptor,
                new string[] { "FixLevel", "InTray", "HasTray", "CylinderForeIn", "CylinderBackIn", "SmokeParticls", "SmokeScope", "DoorState", "CylinderPowerState", "WzyAirState", "LowAirState", "HighAirState", "IsTrayTop", "AutoState", "LightState", "SprayRequest", "NegAirValue", "EnvTemp", "OptionType", "ErrCode", });
        // Position 3, with ten names running from NearFireAlarm to OnlineDetection.
        internal__static_SELNEVEX_TProtoAirWholeStatus__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TProtoAirWholeStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAirWholeStatus, global::SELNEVEX.TProtoAirWholeStatus.Builder>(internal__static_SELNEVEX_TProtoAirWholeStatus__Descriptor,
                new string[] { "NearFireAlarm", "FixAbnormal", "WholeDoorStatus", "WholeHeart", "WholeAutoState", "WholeProtect", "SystemRun", "Mode", "AlarmReset", "OnlineDetection", });
        // Position 4, with Fix then ColdFix. Fix also appears in other tables here, but each table
        // resolves names only against its own message and builder types, so the repeats do not
        // clash.
        internal__static_SELNEVEX_TProtoPlcStatus_AU__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_TProtoPlcStatus_AU__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_AU, global::SELNEVEX.TProtoPlcStatus_AU.Builder>(internal__static_SELNEVEX_TProtoPlcStatus_AU__Descriptor,
                new string[] { "Fix", "ColdFix", });
        // Position 5, with ten names beginning with FixLevel and ending with SetTemp.
        internal__static_SELNEVEX_TProtoAUStatus__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_TProtoAUStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAUStatus, global::SELNEVEX.TProtoAUStatus.Builder>(internal__static_SELNEVEX_TProtoAUStatus__Descriptor,
                new string[] { "FixLevel", "Status", "Temp", "RealPress", "SetPress", "BarCode", "BatSerialNo", "FixComeFrom", "LocationAddr", "SetTemp", });
        // Position 6, with thirty names. For example, "Heart" is the twentieth entry, so it is
        // paired with the twentieth field in this descriptor's field list.
        internal__static_SELNEVEX_TProtoAUStatusItem__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_TProtoAUStatusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoAUStatusItem, global::SELNEVEX.TProtoAUStatusItem.Builder>(internal__static_SELNEVEX_TProtoAUStatusItem__Descriptor,
                new string[] { "RunStatus", "Request", "WorkFinish", "ReqStop", "Move2", "SmokeAlarm1", "Material", "FixTempRange", "PressAlarm", "AllNG", "PressChange", "AutoStatus", "PowerCali", "TestingAddr", "BarCodeBind", "FixShield", "SmokeAlarmOpp", "FixStatus", "FixTempRangeOpp", "Heart", "Form5Verr", "FireAlarm", "FixDoorClose", "FixOpen", "WholeError", "SmokeAlarm2", "MESFireAlarm", "FixReqSpray", "TurnCap", "FanStatus", });
        // Position 7, with the single name Fix.
        internal__static_SELNEVEX_TProtoPlcStatus_MTW__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_TProtoPlcStatus_MTW__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_MTW, global::SELNEVEX.TProtoPlcStatus_MTW.Builder>(internal__static_SELNEVEX_TProtoPlcStatus_MTW__Descriptor,
                new string[] { "Fix", });
        // Position 8 carries the longest list, 67 names. "Move1" is the 51st entry and
        // "CaliResult" the 67th and last, so inserting a name mid-list would shift every later
        // pairing by one.
        internal__static_SELNEVEX_TProtoMTWStatus__Descriptor = Descriptor.MessageTypes[8];
        internal__static_SELNEVEX_TProtoMTWStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoMTWStatus, global::SELNEVEX.TProtoMTWStatus.Builder>(internal__static_SELNEVEX_TProtoMTWStatus__Descriptor,
                new string[] { "FixLevel", "SetPress", "RealPress", "AutoStatus", "FixShield", "SmokeAlarm", "FixStatus", "Material", "FixTempRange", "Request", "PressChange", "WorkFinish", "Heart", "RunStatus", "CaliTrigger", "CaliFinish", "PressErrStop", "Move2", "FanStatus", "Forecast", "SpotCheckStart", "SpotCheckResult", "SpotCheckDoing", "TempHeartStop", "FixPolarity", "FixAbnormalAlarm", "ParticleSmokeAlarm", "COSmokeAlarm", "AllowFeed", "VolCurCheck", "Fire1230", "FireSprayStart", "EnvTemp", "SysAirPressStatus", "SmokeExhaustFanStatus", "LightActivatStatus", "UrgentPoweroff", "NeedleBedStatus", "NeedleBedEvent", "TrayStatus", "FireSpary", "FireSparyFault", "ComStatus", "NeedleBedClose", "FireLevel", "VolSuddenly", "SingleCellTempAlarm", "MultiCellTempAlarm", "SingleCellEarlyTempAlarm", "FixAbnorStop", "Move1", "TurnCap", "GlobalVolUp", "AccessDoor", "TempChangeOK", "PressChangeOK", "PushPollInPlace", "PushPollReset", "LamTemp", "InspectionTemp", "ChlError", "TrayShield", "Chl5VError", "AirPressure", "VacuumCtrlInfo", "CaliStatus", "CaliResult", });
        // Position 9, with twelve names ending in Value.
        internal__static_SELNEVEX_TProtoPlcStatus_N2__Descriptor = Descriptor.MessageTypes[9];
        internal__static_SELNEVEX_TProtoPlcStatus_N2__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_N2, global::SELNEVEX.TProtoPlcStatus_N2.Builder>(internal__static_SELNEVEX_TProtoPlcStatus_N2__Descriptor,
                new string[] { "TrayIn", "CylinderIn", "CylinderOut", "SmokeWarm", "WZY", "HighAir", "LowAir", "PressState", "DoorState", "HasTray", "ComStatus", "Value", });
        // Position 10, with three names: LastCtrlType, NegPressVal and FireWarmTemp.
        internal__static_SELNEVEX_TProtoPlcN2Value__Descriptor = Descriptor.MessageTypes[10];
        internal__static_SELNEVEX_TProtoPlcN2Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcN2Value, global::SELNEVEX.TProtoPlcN2Value.Builder>(internal__static_SELNEVEX_TProtoPlcN2Value__Descriptor,
                new string[] { "LastCtrlType", "NegPressVal", "FireWarmTemp", });
        // Position 11, with 21 names from ClampState to PreCompleted. Once this assignment
        // completes, every internal field declared above has been set.
        internal__static_SELNEVEX_TProtoPlcStatus_N128__Descriptor = Descriptor.MessageTypes[11];
        internal__static_SELNEVEX_TProtoPlcStatus_N128__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoPlcStatus_N128, global::SELNEVEX.TProtoPlcStatus_N128.Builder>(internal__static_SELNEVEX_TProtoPlcStatus_N128__Descriptor,
                new string[] { "ClampState", "ClampIn", "Cold2Hot", "Hot2Cold", "ReqProcess", "Format", "ComStatus", "AutoStatus", "SrcNo", "ScanBar", "Shield", "TempWarm", "PressChange", "WorkFinish", "HasBat", "Move12", "FormatOrCap", "Move22", "AllNG", "BarLegal", "PreCompleted", });
        // A new, empty registry that exists only for this build.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Adds this file's extensions; the method body is empty, so nothing is added.
        RegisterAllExtensions(registry);
        // Adds whatever the Wrappers dependency registers. That class is already initialized,
        // because its Descriptor was read while the dependency array for the library call was
        // evaluated.
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        // When the returned registry is non-null, the library parses the descriptor bytes again
        // with it, so extension-valued options are recognized. Returning null would skip that
        // second parse.
        return registry;
      };
      // Parses the bytes into a FileDescriptor, resolves its references against the listed
      // dependencies, then calls the assigner. The array holds only the Wrappers descriptor, and
      // it has to agree with the dependencies recorded in the bytes or the library throws during
      // the build. The returned descriptor is discarded here; this class gets it only through the
      // assigner.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          	global::google.protobuf.Wrappers.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}
