// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of ChlCtrl.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ChlCtrl {

    #region Extension registration
    /// <summary>
    /// The body is empty, so this holder adds no extensions of its own; the assigner still calls
    /// it, next to DevInfo's registration, when it builds the registry it returns.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// The static fields come in pairs, a message descriptor and a field accessor table per message
    /// type; all stay null until the assigner in the static constructor runs, so they are only
    /// usable after ChlCtrl's static initialization, which any access to a static member of ChlCtrl
    /// triggers first.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketStop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStop, global::SELNEVEX.TPacketStop.Builder> internal__static_SELNEVEX_TPacketStop__FieldAccessorTable;
    /// <summary>
    /// The pairs follow the MessageTypes indexes the assigner uses, from 0 for TPacketStop up to 25
    /// for TRespResetBarcode.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespStop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStop, global::SELNEVEX.TRespStop.Builder> internal__static_SELNEVEX_TRespStop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketResume__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketResume, global::SELNEVEX.TPacketResume.Builder> internal__static_SELNEVEX_TPacketResume__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespResume__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespResume, global::SELNEVEX.TRespResume.Builder> internal__static_SELNEVEX_TRespResume__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketJump__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketJump, global::SELNEVEX.TPacketJump.Builder> internal__static_SELNEVEX_TPacketJump__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespJump__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespJump, global::SELNEVEX.TRespJump.Builder> internal__static_SELNEVEX_TRespJump__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketClear__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketClear, global::SELNEVEX.TPacketClear.Builder> internal__static_SELNEVEX_TPacketClear__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespClear__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespClear, global::SELNEVEX.TRespClear.Builder> internal__static_SELNEVEX_TRespClear__FieldAccessorTable;
    /// <summary>
    /// TRespStepReset and TRespMove, at indexes 8 and 9, are the only response types here with no
    /// matching TPacket pair.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespStepReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStepReset, global::SELNEVEX.TRespStepReset.Builder> internal__static_SELNEVEX_TRespStepReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespMove__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespMove, global::SELNEVEX.TRespMove.Builder> internal__static_SELNEVEX_TRespMove__FieldAccessorTable;
    /// <summary>
    /// TProtoStepReserve, TProtoLightenOne, TProtoVWResetOne and TProtoResetBarcodeItem carry
    /// neither prefix; each sits at the index just before a TPacket type, at 10, 17, 20 and 23.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoStepReserve__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepReserve, global::SELNEVEX.TProtoStepReserve.Builder> internal__static_SELNEVEX_TProtoStepReserve__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketReserveSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketReserveSet, global::SELNEVEX.TPacketReserveSet.Builder> internal__static_SELNEVEX_TPacketReserveSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespReserveSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespReserveSet, global::SELNEVEX.TRespReserveSet.Builder> internal__static_SELNEVEX_TRespReserveSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketReserveGet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketReserveGet, global::SELNEVEX.TPacketReserveGet.Builder> internal__static_SELNEVEX_TPacketReserveGet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespReserveGet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespReserveGet, global::SELNEVEX.TRespReserveGet.Builder> internal__static_SELNEVEX_TRespReserveGet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketParallel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketParallel, global::SELNEVEX.TPacketParallel.Builder> internal__static_SELNEVEX_TPacketParallel__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespParallel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespParallel, global::SELNEVEX.TRespParallel.Builder> internal__static_SELNEVEX_TRespParallel__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoLightenOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoLightenOne, global::SELNEVEX.TProtoLightenOne.Builder> internal__static_SELNEVEX_TProtoLightenOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketLighten__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketLighten, global::SELNEVEX.TPacketLighten.Builder> internal__static_SELNEVEX_TPacketLighten__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespLighten__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespLighten, global::SELNEVEX.TRespLighten.Builder> internal__static_SELNEVEX_TRespLighten__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoVWResetOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoVWResetOne, global::SELNEVEX.TProtoVWResetOne.Builder> internal__static_SELNEVEX_TProtoVWResetOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketVoiceWarmReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketVoiceWarmReset, global::SELNEVEX.TPacketVoiceWarmReset.Builder> internal__static_SELNEVEX_TPacketVoiceWarmReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespVoiceWarmReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespVoiceWarmReset, global::SELNEVEX.TRespVoiceWarmReset.Builder> internal__static_SELNEVEX_TRespVoiceWarmReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TProtoResetBarcodeItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoResetBarcodeItem, global::SELNEVEX.TProtoResetBarcodeItem.Builder> internal__static_SELNEVEX_TProtoResetBarcodeItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketResetBarcode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketResetBarcode, global::SELNEVEX.TPacketResetBarcode.Builder> internal__static_SELNEVEX_TPacketResetBarcode__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespResetBarcode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespResetBarcode, global::SELNEVEX.TRespResetBarcode.Builder> internal__static_SELNEVEX_TRespResetBarcode__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this runs the static constructor first, so callers see the assigned descriptor
    /// unless that constructor threw.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, inside the assigner, before any message-type lookup reads it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per process, on first use of ChlCtrl: it decodes the embedded descriptor bytes,
    /// asks the library to build a FileDescriptor from them against the DevInfo descriptor, and
    /// lets the assigner delegate copy the built message descriptors into the static fields. If any
    /// step throws, the runtime marks the type initializer as failed and every later access to
    /// ChlCtrl throws TypeInitializationException instead of retrying.
    /// </summary>
    static ChlCtrl() {
      // The chunks are joined in order and decoded from Base64 into serialized descriptor bytes;
      // the split points carry no meaning, but a changed, dropped or reordered chunk breaks
      // decoding or parsing and fails the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1DaGxDdHJsLnByb3RvEgdCVFNQTFVTGg1EZXZJbmZvLnByb3RvIiEKC1RQ", 
            "YWNrZXRTdG9wEhIKBENoTm8YASADKA1SBENoTm8iCwoJVFJlc3BTdG9wIiMK", 
            "DVRQYWNrZXRSZXN1bWUSEgoEQ2hObxgBIAMoDVIEQ2hObyINCgtUUmVzcFJl", 
            "c3VtZSI5CgtUUGFja2V0SnVtcBISCgRDaE5vGAEgAygNUgRDaE5vEhYKBlN0", 
            "ZXBObxgCIAMoDVIGU3RlcE5vIgsKCVRSZXNwSnVtcCIiCgxUUGFja2V0Q2xl", 
            "YXISEgoEQ2hObxgBIAMoDVIEQ2hObyIMCgpUUmVzcENsZWFyIhAKDlRSZXNw", 
            "U3RlcFJlc2V0IgsKCVRSZXNwTW92ZSJFChFUUHJvdG9TdGVwUmVzZXJ2ZRIY", 
            "CgdDeWNsZU5vGAEgASgNUgdDeWNsZU5vEhYKBlN0ZXBObxgCIAEoDVIGU3Rl", 
            "cE5vIs8BChFUUGFja2V0UmVzZXJ2ZVNldBIcCglPcGVyYXRpb24YASABKA1S", 
            "CU9wZXJhdGlvbhISCgRDaE5vGAIgAygNUgRDaE5vEjAKE0lzUHJlc2V0VGlt", 
            "ZVJlc2VydmUYAyABKA1SE0lzUHJlc2V0VGltZVJlc2VydmUSPAoLU3RlcFJl", 
            "c2VydmUYBCABKAsyGi5CVFNQTFVTLlRQcm90b1N0ZXBSZXNlcnZlUgtTdGVw", 
            "UmVzZXJ2ZRIYCgdUaW1lT3V0GAUgASgNUgdUaW1lT3V0Ii8KD1RSZXNwUmVz", 
            "ZXJ2ZVNldBIcCglPcGVyYXRpb24YASABKA1SCU9wZXJhdGlvbiInChFUUGFj", 
            "a2V0UmVzZXJ2ZUdldBISCgRDaE5vGAEgASgNUgRDaE5vIn0KD1RSZXNwUmVz", 
            "ZXJ2ZUdldBISCgRDaE5vGAEgASgNUgRDaE5vEjwKC1N0ZXBSZXNlcnZlGAIg", 
            "ASgLMhouQlRTUExVUy5UUHJvdG9TdGVwUmVzZXJ2ZVILU3RlcFJlc2VydmUS", 
            "GAoHVGltZU91dBgDIAEoDVIHVGltZU91dCJiCg9UUGFja2V0UGFyYWxsZWwS", 
            "HAoJT3BlcmF0aW9uGAEgASgNUglPcGVyYXRpb24SMQoIUGFyYWxsZWwYAiAB", 
            "KAsyFS5CVFNQTFVTLlRQYXJhbGxlbE1hcFIIUGFyYWxsZWwiYAoNVFJlc3BQ", 
            "YXJhbGxlbBIcCglPcGVyYXRpb24YASABKA1SCU9wZXJhdGlvbhIxCghQYXJh", 
            "bGxlbBgCIAEoCzIVLkJUU1BMVVMuVFBhcmFsbGVsTWFwUghQYXJhbGxlbCI8", 
            "ChBUUHJvdG9MaWdodGVuT25lEhIKBENoTm8YASABKA1SBENoTm8SFAoFU3Rh", 
            "dGUYAiABKA1SBVN0YXRlIkEKDlRQYWNrZXRMaWdodGVuEi8KBUxpZ2h0GAEg", 
            "AygLMhkuQlRTUExVUy5UUHJvdG9MaWdodGVuT25lUgVMaWdodCIOCgxUUmVz", 
            "cExpZ2h0ZW4iPAoQVFByb3RvVldSZXNldE9uZRISCgRDaE5vGAEgASgNUgRD", 
            "aE5vEhQKBVN0YXRlGAIgASgNUgVTdGF0ZSJIChVUUGFja2V0Vm9pY2VXYXJt", 
            "UmVzZXQSLwoFVldTZXQYASADKAsyGS5CVFNQTFVTLlRQcm90b1ZXUmVzZXRP", 
            "bmVSBVZXU2V0IhUKE1RSZXNwVm9pY2VXYXJtUmVzZXQieAoWVFByb3RvUmVz", 
            "ZXRCYXJjb2RlSXRlbRIWCgZVbml0SUQYASABKA1SBlVuaXRJRBIUCgVDaGxJ", 
            "RBgCIAEoDVIFQ2hsSUQSFgoGVGVzdElEGAMgASgNUgZUZXN0SUQSGAoHQmFy", 
            "Y29kZRgEIAEoCVIHQmFyY29kZSJQChNUUGFja2V0UmVzZXRCYXJjb2RlEjkK", 
            "B0JhcmNvZGUYASADKAsyHy5CVFNQTFVTLlRQcm90b1Jlc2V0QmFyY29kZUl0", 
            "ZW1SB0JhcmNvZGUiTgoRVFJlc3BSZXNldEJhcmNvZGUSOQoHQmFyY29kZRgB", 
            "IAMoCzIfLkJUU1BMVVMuVFByb3RvUmVzZXRCYXJjb2RlSXRlbVIHQmFyY29k", 
            "ZWIGcHJvdG8z"));
      // The library calls this with the built root once the bytes are parsed; it fills every
      // static field and returns the extension registry for this file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because each following line reads Descriptor.MessageTypes, which would
        // otherwise dereference a null field.
        descriptor = root;
        // MessageTypes lists the file's top-level messages in declaration order; an index that
        // does not match that order would pair a C# type with another message's descriptor.
        internal__static_SELNEVEX_TPacketStop__Descriptor = Descriptor.MessageTypes[0];
        // The name array holds one name per field in the descriptor's field order; the table
        // resolves each name to the generated properties by reflection, so a name without a
        // matching property makes access to that field fail.
        internal__static_SELNEVEX_TPacketStop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketStop, global::SELNEVEX.TPacketStop.Builder>(internal__static_SELNEVEX_TPacketStop__Descriptor,
                new string[] { "ChNo",  });
        internal__static_SELNEVEX_TRespStop__Descriptor = Descriptor.MessageTypes[1];
        // An empty array means TRespStop declares no fields, so its table binds nothing.
        internal__static_SELNEVEX_TRespStop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStop, global::SELNEVEX.TRespStop.Builder>(internal__static_SELNEVEX_TRespStop__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TPacketResume__Descriptor = Descriptor.MessageTypes[2];
        // Binds the same single name, ChNo, as TPacketStop at index 0.
        internal__static_SELNEVEX_TPacketResume__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketResume, global::SELNEVEX.TPacketResume.Builder>(internal__static_SELNEVEX_TPacketResume__Descriptor,
                new string[] { "ChNo",  });
        internal__static_SELNEVEX_TRespResume__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_TRespResume__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespResume, global::SELNEVEX.TRespResume.Builder>(internal__static_SELNEVEX_TRespResume__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TPacketJump__Descriptor = Descriptor.MessageTypes[4];
        // Two names in field order: ChNo first, then StepNo; swapping them would bind each
        // accessor to the other field.
        internal__static_SELNEVEX_TPacketJump__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketJump, global::SELNEVEX.TPacketJump.Builder>(internal__static_SELNEVEX_TPacketJump__Descriptor,
                new string[] { "ChNo", "StepNo",  });
        internal__static_SELNEVEX_TRespJump__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_TRespJump__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespJump, global::SELNEVEX.TRespJump.Builder>(internal__static_SELNEVEX_TRespJump__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TPacketClear__Descriptor = Descriptor.MessageTypes[6];
        // TPacketClear repeats the one-name ChNo pattern of the stop and resume requests.
        internal__static_SELNEVEX_TPacketClear__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketClear, global::SELNEVEX.TPacketClear.Builder>(internal__static_SELNEVEX_TPacketClear__Descriptor,
                new string[] { "ChNo",  });
        internal__static_SELNEVEX_TRespClear__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_TRespClear__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespClear, global::SELNEVEX.TRespClear.Builder>(internal__static_SELNEVEX_TRespClear__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TRespStepReset__Descriptor = Descriptor.MessageTypes[8];
        // Indexes 8 and 9 are the responses without request pairs, and both of their tables bind
        // no names.
        internal__static_SELNEVEX_TRespStepReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespStepReset, global::SELNEVEX.TRespStepReset.Builder>(internal__static_SELNEVEX_TRespStepReset__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TRespMove__Descriptor = Descriptor.MessageTypes[9];
        internal__static_SELNEVEX_TRespMove__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespMove, global::SELNEVEX.TRespMove.Builder>(internal__static_SELNEVEX_TRespMove__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TProtoStepReserve__Descriptor = Descriptor.MessageTypes[10];
        // CycleNo and StepNo, in that order; StepNo is a separate entry from the StepNo of
        // TPacketJump because each table resolves names only against its own type.
        internal__static_SELNEVEX_TProtoStepReserve__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoStepReserve, global::SELNEVEX.TProtoStepReserve.Builder>(internal__static_SELNEVEX_TProtoStepReserve__Descriptor,
                new string[] { "CycleNo", "StepNo",  });
        internal__static_SELNEVEX_TPacketReserveSet__Descriptor = Descriptor.MessageTypes[11];
        // Five names, the longest list in this holder; their order has to follow the fields of
        // message index 11 exactly.
        internal__static_SELNEVEX_TPacketReserveSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketReserveSet, global::SELNEVEX.TPacketReserveSet.Builder>(internal__static_SELNEVEX_TPacketReserveSet__Descriptor,
                new string[] { "Operation", "ChNo", "IsPresetTimeReserve", "StepReserve", "TimeOut",  });
        internal__static_SELNEVEX_TRespReserveSet__Descriptor = Descriptor.MessageTypes[12];
        // Only Operation is bound for this response, one of the five names of TPacketReserveSet.
        internal__static_SELNEVEX_TRespReserveSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespReserveSet, global::SELNEVEX.TRespReserveSet.Builder>(internal__static_SELNEVEX_TRespReserveSet__Descriptor,
                new string[] { "Operation",  });
        internal__static_SELNEVEX_TPacketReserveGet__Descriptor = Descriptor.MessageTypes[13];
        // The get request binds just ChNo.
        internal__static_SELNEVEX_TPacketReserveGet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketReserveGet, global::SELNEVEX.TPacketReserveGet.Builder>(internal__static_SELNEVEX_TPacketReserveGet__Descriptor,
                new string[] { "ChNo",  });
        internal__static_SELNEVEX_TRespReserveGet__Descriptor = Descriptor.MessageTypes[14];
        // Three names, sharing StepReserve and TimeOut with TPacketReserveSet but binding them to
        // TRespReserveGet's own properties.
        internal__static_SELNEVEX_TRespReserveGet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespReserveGet, global::SELNEVEX.TRespReserveGet.Builder>(internal__static_SELNEVEX_TRespReserveGet__Descriptor,
                new string[] { "ChNo", "StepReserve", "TimeOut",  });
        internal__static_SELNEVEX_TPacketParallel__Descriptor = Descriptor.MessageTypes[15];
        // The request and the response at index 16 bind identical lists, Operation then Parallel,
        // each resolved separately against its own type.
        internal__static_SELNEVEX_TPacketParallel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketParallel, global::SELNEVEX.TPacketParallel.Builder>(internal__static_SELNEVEX_TPacketParallel__Descriptor,
                new string[] { "Operation", "Parallel",  });
        internal__static_SELNEVEX_TRespParallel__Descriptor = Descriptor.MessageTypes[16];
        internal__static_SELNEVEX_TRespParallel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespParallel, global::SELNEVEX.TRespParallel.Builder>(internal__static_SELNEVEX_TRespParallel__Descriptor,
                new string[] { "Operation", "Parallel",  });
        internal__static_SELNEVEX_TProtoLightenOne__Descriptor = Descriptor.MessageTypes[17];
        // ChNo and State; TProtoVWResetOne at index 20 binds the same two names.
        internal__static_SELNEVEX_TProtoLightenOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoLightenOne, global::SELNEVEX.TProtoLightenOne.Builder>(internal__static_SELNEVEX_TProtoLightenOne__Descriptor,
                new string[] { "ChNo", "State",  });
        internal__static_SELNEVEX_TPacketLighten__Descriptor = Descriptor.MessageTypes[18];
        // A single name, Light, for message index 18.
        internal__static_SELNEVEX_TPacketLighten__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketLighten, global::SELNEVEX.TPacketLighten.Builder>(internal__static_SELNEVEX_TPacketLighten__Descriptor,
                new string[] { "Light",  });
        internal__static_SELNEVEX_TRespLighten__Descriptor = Descriptor.MessageTypes[19];
        // No fields, so an empty list, as with the other name-less responses.
        internal__static_SELNEVEX_TRespLighten__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespLighten, global::SELNEVEX.TRespLighten.Builder>(internal__static_SELNEVEX_TRespLighten__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TProtoVWResetOne__Descriptor = Descriptor.MessageTypes[20];
        internal__static_SELNEVEX_TProtoVWResetOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoVWResetOne, global::SELNEVEX.TProtoVWResetOne.Builder>(internal__static_SELNEVEX_TProtoVWResetOne__Descriptor,
                new string[] { "ChNo", "State",  });
        internal__static_SELNEVEX_TPacketVoiceWarmReset__Descriptor = Descriptor.MessageTypes[21];
        // One name, VWSet, for message index 21.
        internal__static_SELNEVEX_TPacketVoiceWarmReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketVoiceWarmReset, global::SELNEVEX.TPacketVoiceWarmReset.Builder>(internal__static_SELNEVEX_TPacketVoiceWarmReset__Descriptor,
                new string[] { "VWSet",  });
        internal__static_SELNEVEX_TRespVoiceWarmReset__Descriptor = Descriptor.MessageTypes[22];
        internal__static_SELNEVEX_TRespVoiceWarmReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespVoiceWarmReset, global::SELNEVEX.TRespVoiceWarmReset.Builder>(internal__static_SELNEVEX_TRespVoiceWarmReset__Descriptor,
                new string[] {  });
        internal__static_SELNEVEX_TProtoResetBarcodeItem__Descriptor = Descriptor.MessageTypes[23];
        // Four names, UnitID, ChlID, TestID and Barcode, in field order.
        internal__static_SELNEVEX_TProtoResetBarcodeItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TProtoResetBarcodeItem, global::SELNEVEX.TProtoResetBarcodeItem.Builder>(internal__static_SELNEVEX_TProtoResetBarcodeItem__Descriptor,
                new string[] { "UnitID", "ChlID", "TestID", "Barcode",  });
        internal__static_SELNEVEX_TPacketResetBarcode__Descriptor = Descriptor.MessageTypes[24];
        // Barcode appears here, in TRespResetBarcode and in TProtoResetBarcodeItem; reuse across
        // types is harmless since each table looks names up only on its own message and builder.
        internal__static_SELNEVEX_TPacketResetBarcode__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketResetBarcode, global::SELNEVEX.TPacketResetBarcode.Builder>(internal__static_SELNEVEX_TPacketResetBarcode__Descriptor,
                new string[] { "Barcode",  });
        internal__static_SELNEVEX_TRespResetBarcode__Descriptor = Descriptor.MessageTypes[25];
        internal__static_SELNEVEX_TRespResetBarcode__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespResetBarcode, global::SELNEVEX.TRespResetBarcode.Builder>(internal__static_SELNEVEX_TRespResetBarcode__Descriptor,
                new string[] { "Barcode",  });
        // A new registry is created on each run of the assigner rather than shared with other
        // holders.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // DevInfo's extensions are added too, matching the DevInfo descriptor passed as this
        // file's dependency below.
        global::SELNEVEX.Proto.DevInfo.RegisterAllExtensions(registry);
        // The library keeps this registry for the built file descriptor.
        return registry;
      };
      // Builds the FileDescriptor from the bytes, with DevInfo's built descriptor supplied for
      // resolving the data's imports; reading DevInfo.Descriptor runs DevInfo's static
      // initialization first, and the assigner is invoked before this call returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::SELNEVEX.Proto.DevInfo.Descriptor, 
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
