#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {
  #region Messages

  /// <summary>
  /// This class holds static members only, and the debugger attribute lets Just My Code stepping
  /// skip them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DbcBase {
    #region Static variables
    /// <summary>
    /// Descriptor at position 0 of MessageTypes, paired with DBCItem. Like every internal field
    /// below, it stays null until the assigner runs.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_DBCItem__Descriptor;
    /// <summary>
    /// Lets reflection-style code get and set DBCItem fields by descriptor through the message and
    /// its Builder.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DBCItem, global::SELNEVEX.DBCItem.Builder> internal__static_SELNEVEX_DBCItem__FieldAccessorTable;
    /// <summary>
    /// Descriptor at position 1, paired with SmbusItem.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_SmbusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.SmbusItem, global::SELNEVEX.SmbusItem.Builder> internal__static_SELNEVEX_SmbusItem__FieldAccessorTable;
    /// <summary>
    /// Descriptor at position 2, paired with AutoAdd.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_AutoAdd__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.AutoAdd, global::SELNEVEX.AutoAdd.Builder> internal__static_SELNEVEX_AutoAdd__FieldAccessorTable;
    /// <summary>
    /// Descriptor at position 3, paired with BitItem.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_BitItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.BitItem, global::SELNEVEX.BitItem.Builder> internal__static_SELNEVEX_BitItem__FieldAccessorTable;
    /// <summary>
    /// Descriptor at position 4, paired with JoinItem.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_JoinItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.JoinItem, global::SELNEVEX.JoinItem.Builder> internal__static_SELNEVEX_JoinItem__FieldAccessorTable;
    #endregion
    #region Extension registration
    /// <summary>
    /// The body is empty, so the registry returned from the assigner holds no extensions for this
    /// schema.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set exactly once, by the assigner. The Descriptor property and every message lookup in the
    /// assigner read this field.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    #endregion
    #region Descriptor
    /// <summary>
    /// Any access runs the static constructor first, so the value returned is the built descriptor.
    /// A failure while building leaves the type unusable, and each access throws
    /// TypeInitializationException.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, before the first use of any static member, so the descriptor and all five
    /// accessor tables are built together.
    /// </summary>
    static DbcBase() {
      // The schema bytes are stored as base64 chunks joined by string.Concat. Text that is not
      // valid base64 makes FromBase64String throw FormatException here.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1EYmNCYXNlLnByb3RvEgdCVFNQTFVTIqANCgdEQkNJdGVtEhgKB01zZ05h", "bWUYASABKAlSB01zZ05hbWUSHAoJTWVzc2FnZUlEGAIgASgNUglNZXNzYWdl",
            "SUQSIAoLTWVzc2FnZVR5cGUYAyABKA1SC01lc3NhZ2VUeXBlEh4KClNpZ25h", "bE5hbWUYBCABKAlSClNpZ25hbE5hbWUSEgoEVW5pdBgFIAEoCVIEVW5pdBIU",
            "CgVTY2FsZRgGIAEoAVIFU2NhbGUSFgoGT2Zmc2V0GAcgASgBUgZPZmZzZXQS", "GgoIU3RhcnRQb3MYCCABKA1SCFN0YXJ0UG9zEhYKBkxlbmd0aBgJIAEoDVIG",
            "TGVuZ3RoEhoKCE1heFZhbHVlGAogASgBUghNYXhWYWx1ZRIaCghNaW5WYWx1", "ZRgLIAEoAVIITWluVmFsdWUSGgoISXNTaWduZWQYDCABKAhSCElzU2lnbmVk",
            "Eh4KCkJ5dGVGb3JtYXQYDSABKA1SCkJ5dGVGb3JtYXQSHgoKTXNnQ29tbWVu", "dBgOIAEoCVIKTXNnQ29tbWVudBIkCg1TaWduYWxDb21tZW50GA8gASgJUg1T",
            "aWduYWxDb21tZW50EiYKDkdsb2JhbFZhcmlhYmxlGBAgASgNUg5HbG9iYWxW", "YXJpYWJsZRIUCgVBdXhJRBgRIAEoDVIFQXV4SUQSGAoHRGF0YVBvcxgSIAEo",
            "DVIHRGF0YVBvcxIeCgpTaWduYWxUeXBlGBMgASgNUgpTaWduYWxUeXBlEiQK", "DUNhbGN1bGF0ZVR5cGUYFCABKA1SDUNhbGN1bGF0ZVR5cGUSHgoKUGFyYW1H",
            "cm91cBgVIAEoDFIKUGFyYW1Hcm91cBIcCglTZW5kSW5kZXgYFiABKA1SCVNl", "bmRJbmRleBIeCgpTdGVwTGVuZ3RoGBcgASgNUgpTdGVwTGVuZ3RoEhQKBWN5",
            "Y2xlGBggASgNUgVjeWNsZRIgCgtCaW5hcnlQYXJhbRgZIAEoDFILQmluYXJ5", "UGFyYW0SHgoKR3JvdXBzTmFtZRgaIAEoCVIKR3JvdXBzTmFtZRIkCg1GcmFt",
            "ZUludGVydmFsGBsgASgNUg1GcmFtZUludGVydmFsEiIKDFBhY2tJbnRlcnZh", "bBgcIAEoDVIMUGFja0ludGVydmFsEhwKCUZyYW1lU2VuZBgdIAEoDVIJRnJh",
            "bWVTZW5kEhoKCFBhY2tTZW5kGB4gASgNUghQYWNrU2VuZBIcCglDeWNsZVR5", "cGUYHyABKA1SCUN5Y2xlVHlwZRIaCghDdHJsSnVtcBggIAEoDVIIQ3RybEp1",
            "bXASIAoLU2lnbmFsSW5kZXgYISABKAZSC1NpZ25hbEluZGV4EjIKC2xpc3RB", "dXRvQWRkGCIgAygLMhAuQlRTUExVUy5BdXRvQWRkUgtsaXN0QXV0b0FkZBIe",
            "CgpQYWNrUmVtYXJrGCMgASgJUgpQYWNrUmVtYXJrEiAKC0ludGVyZmFjZUlE", "GCQgASgNUgtJbnRlcmZhY2VJRBISCgRCYXVkGCUgASgNUgRCYXVkEhIKBFBh",
            "dGgYJiABKAlSBFBhdGgSGAoHUmVzSGVhZBgnIAEoDFIHUmVzSGVhZBIYCgdS", "ZXNUYWlsGCggASgMUgdSZXNUYWlsEhoKCERiY0luZGV4GCkgASgNUghEYmNJ",
            "bmRleBImCg5TaWduYWxEYXRhVHlwZRgqIAEoDVIOU2lnbmFsRGF0YVR5cGUS", "GAoHSXNDYW5GRBgrIAEoDVIHSXNDYW5GRBIqChBBZGphY2VudEludGVydmFs",
            "GCwgASgNUhBBZGphY2VudEludGVydmFsEhgKB0NvbW1Cb3gYLSABKA1SB0Nv", "bW1Cb3gSJgoOTWVzc2FnZUNoYW5uZWwYLiABKA1SDk1lc3NhZ2VDaGFubmVs",
            "EhwKCUNvbW1QYXJhbRgvIAEoCVIJQ29tbVBhcmFtEiYKDkN0cmxTaWduYWxU", "eXBlGDAgASgNUg5DdHJsU2lnbmFsVHlwZRIoCg9DdHJsU2lnbmFsSW5kZXgY",
            "MSABKA1SD0N0cmxTaWduYWxJbmRleBIqChBNdWx0aXBsZXhvclZhbHVlGDIg", "ASgNUhBNdWx0aXBsZXhvclZhbHVlEioKEERiY0FkZFBhcmFtR3JvdXAYMyAB",
            "KAxSEERiY0FkZFBhcmFtR3JvdXASGgoISXNBdXhDaGwYNCABKA1SCElzQXV4", "Q2hsEjUKDExpc3RKb2luSXRlbRg1IAMoCzIRLkJUU1BMVVMuSm9pbkl0ZW1S",
            "DExpc3RKb2luSXRlbSL1BgoJU21idXNJdGVtEiAKC0ludGVyZmFjZUlEGAEg", "ASgNUgtJbnRlcmZhY2VJRBIeCgpTaWduYWxUeXBlGAIgASgNUgpTaWduYWxU",
            "eXBlEiQKDUNvbW1GcmVxdWVuY3kYAyABKA1SDUNvbW1GcmVxdWVuY3kSGgoI", "Q2hpcE5hbWUYBCABKAlSCENoaXBOYW1lEhoKCENoaXBUeXBlGAUgASgJUghD",
            "aGlwVHlwZRIgCgtDaGlwQWRkcmVzcxgGIAEoDVILQ2hpcEFkZHJlc3MSJgoO", "Q2hpcEFkZHJlc3NMZW4YByABKA1SDkNoaXBBZGRyZXNzTGVuEhoKCFByb2R1",
            "Y2VyGAggASgJUghQcm9kdWNlchIgCgtDaGlwQ29tbWVudBgJIAEoCVILQ2hp", "cENvbW1lbnQSIgoMUmVnaXN0ZXJOYW1lGAogASgJUgxSZWdpc3Rlck5hbWUS",
            "KAoPUmVnaXN0ZXJBZGRyZXNzGAsgASgNUg9SZWdpc3RlckFkZHJlc3MSJgoO", "UmVnaXN0ZXJMZW5ndGgYDCABKA1SDlJlZ2lzdGVyTGVuZ3RoEhwKCVJlYWRX",
            "cml0ZRgNIAEoDVIJUmVhZFdyaXRlEigKD1JlZ2lzdGVyQ29tbWVudBgOIAEo", "CVIPUmVnaXN0ZXJDb21tZW50EioKB0JpdERhdGEYDyADKAsyEC5CVFNQTFVT",
            "LkJpdEl0ZW1SB0JpdERhdGESGgoIUmVhZE1vZGUYECABKA1SCFJlYWRNb2Rl", "EhgKB1JlYWROdW0YESABKA1SB1JlYWROdW0SGAoHUmVhZExlbhgSIAEoDVIH",
            "UmVhZExlbhIiCgxSZWFkSW50ZXJ2YWwYEyABKA1SDFJlYWRJbnRlcnZhbBIc", "CglXcml0ZU1vZGUYFCABKA1SCVdyaXRlTW9kZRIaCghXcml0ZU51bRgVIAEo",
            "DVIIV3JpdGVOdW0SJAoNV3JpdGVJbnRlcnZhbBgWIAEoDVINV3JpdGVJbnRl", "cnZhbBIcCglXcml0ZURhdGEYFyABKAxSCVdyaXRlRGF0YRIcCglTZW5kSW5k",
            "ZXgYGCABKA1SCVNlbmRJbmRleBIqChBBZGphY2VudEludGVydmFsGBkgASgN", "UhBBZGphY2VudEludGVydmFsEhoKCEN0cmxKdW1wGBogASgNUghDdHJsSnVt",
            "cCKvAQoHQXV0b0FkZBIeCgpTdGFydEluZGV4GAEgASgNUgpTdGFydEluZGV4", "EiQKDUFkZExlbmd0aFR5cGUYAiABKA1SDUFkZExlbmd0aFR5cGUSHgoKQnl0",
            "ZUZvcm1hdBgDIAEoDVIKQnl0ZUZvcm1hdBIeCgpTdGVwTGVuZ3RoGAQgASgS", "UgpTdGVwTGVuZ3RoEh4KClVwcGVyTGltaXQYBSABKBJSClVwcGVyTGltaXQi",
            "iQMKB0JpdEl0ZW0SEgoETmFtZRgBIAEoCVIETmFtZRIUCgVTY2FsZRgCIAEo", "AVIFU2NhbGUSFgoGT2Zmc2V0GAMgASgBUgZPZmZzZXQSGgoIU3RhcnRQb3MY",
            "BCABKA1SCFN0YXJ0UG9zEhAKA0xlbhgFIAEoDVIDTGVuEhoKCE1heFZhbHVl", "GAYgASgBUghNYXhWYWx1ZRIaCghNaW5WYWx1ZRgHIAEoAVIITWluVmFsdWUS",
            "GgoISXNTaWduZWQYCCABKAhSCElzU2lnbmVkEhwKCUJ5dGVPcmRlchgJIAEo", "DVIJQnl0ZU9yZGVyEhYKBkZvcm1hdBgKIAEoDVIGRm9ybWF0EhIKBFVuaXQY",
            "CyABKAlSBFVuaXQSGAoHQ29tbWVudBgMIAEoCVIHQ29tbWVudBImCg5HbG9i", "YWxWYXJpYWJsZRgNIAEoDVIOR2xvYmFsVmFyaWFibGUSFAoFQXV4SUQYDiAB",
            "KA1SBUF1eElEEhgKB0RhdGFQb3MYDyABKA1SB0RhdGFQb3MiYAoISm9pbkl0", "ZW0SGgoISm9pblR5cGUYASABKA1SCEpvaW5UeXBlEhwKCVNpZ25hbEdsbxgC",
            "IAEoDVIJU2lnbmFsR2xvEhoKCEpvaW5DaGFyGAMgASgJUghKb2luQ2hhcmIG", "cHJvdG8z"));
      // The library invokes this delegate with the root descriptor it built. Every assignment
      // below must happen inside this delegate, because the message descriptors exist only once
      // root is available.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first. The lines below read MessageTypes through the Descriptor property,
        // which would still return null and throw NullReferenceException if root were not stored
        // yet.
        descriptor = root;
        // MessageTypes follows the order in which the schema declares its messages. The indexes 0
        // to 4 must therefore match DBCItem, SmbusItem, AutoAdd, BitItem and JoinItem, or a class
        // would be paired with another message's descriptor.
        internal__static_SELNEVEX_DBCItem__Descriptor = Descriptor.MessageTypes[0];
        // The table matches the name list to the descriptor's fields by position and resolves each
        // name to a property on DBCItem and on DBCItem.Builder. The list has 53 entries, from
        // MsgName to ListJoinItem. Renaming a property without updating this list breaks that
        // lookup.
        internal__static_SELNEVEX_DBCItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.DBCItem, global::SELNEVEX.DBCItem.Builder>(internal__static_SELNEVEX_DBCItem__Descriptor,
                new string[] { "MsgName", "MessageID", "MessageType", "SignalName", "Unit", "Scale", "Offset", "StartPos", "Length", "MaxValue", "MinValue", "IsSigned", "ByteFormat", "MsgComment", "SignalComment", "GlobalVariable", "AuxID", "DataPos", "SignalType", "CalculateType", "ParamGroup", "SendIndex", "StepLength", "Cycle", "BinaryParam", "GroupsName", "FrameInterval", "PackInterval", "FrameSend", "PackSend", "CycleType", "CtrlJump", "SignalIndex", "ListAutoAdd", "PackRemark", "InterfaceID", "Baud", "Path", "ResHead", "ResTail", "DbcIndex", "SignalDataType", "IsCanFD", "AdjacentInterval", "CommBox", "MessageChannel", "CommParam", "CtrlSignalType", "CtrlSignalIndex", "MultiplexorValue", "DbcAddParamGroup", "IsAuxChl", "ListJoinItem", });
        internal__static_SELNEVEX_SmbusItem__Descriptor = Descriptor.MessageTypes[1];
        // SmbusItem uses the same positional scheme, with 26 names from InterfaceID to CtrlJump.
        internal__static_SELNEVEX_SmbusItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.SmbusItem, global::SELNEVEX.SmbusItem.Builder>(internal__static_SELNEVEX_SmbusItem__Descriptor,
                new string[] { "InterfaceID", "SignalType", "CommFrequency", "ChipName", "ChipType", "ChipAddress", "ChipAddressLen", "Producer", "ChipComment", "RegisterName", "RegisterAddress", "RegisterLength", "ReadWrite", "RegisterComment", "BitData", "ReadMode", "ReadNum", "ReadLen", "ReadInterval", "WriteMode", "WriteNum", "WriteInterval", "WriteData", "SendIndex", "AdjacentInterval", "CtrlJump", });
        internal__static_SELNEVEX_AutoAdd__Descriptor = Descriptor.MessageTypes[2];
        // AutoAdd has 5 names, StartIndex through UpperLimit, in descriptor field order.
        internal__static_SELNEVEX_AutoAdd__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.AutoAdd, global::SELNEVEX.AutoAdd.Builder>(internal__static_SELNEVEX_AutoAdd__Descriptor,
                new string[] { "StartIndex", "AddLengthType", "ByteFormat", "StepLength", "UpperLimit", });
        internal__static_SELNEVEX_BitItem__Descriptor = Descriptor.MessageTypes[3];
        // BitItem has 15 names, from Name to DataPos, in descriptor field order.
        internal__static_SELNEVEX_BitItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.BitItem, global::SELNEVEX.BitItem.Builder>(internal__static_SELNEVEX_BitItem__Descriptor,
                new string[] { "Name", "Scale", "Offset", "StartPos", "Len", "MaxValue", "MinValue", "IsSigned", "ByteOrder", "Format", "Unit", "Comment", "GlobalVariable", "AuxID", "DataPos", });
        internal__static_SELNEVEX_JoinItem__Descriptor = Descriptor.MessageTypes[4];
        // JoinItem has 3 names, JoinType, SignalGlo and JoinChar, in descriptor field order.
        internal__static_SELNEVEX_JoinItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.JoinItem, global::SELNEVEX.JoinItem.Builder>(internal__static_SELNEVEX_JoinItem__Descriptor,
                new string[] { "JoinType", "SignalGlo", "JoinChar", });
        // A fresh registry is created and passed to RegisterAllExtensions. Since that method adds
        // nothing, the library receives an empty registry.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed, so the schema is built on its own. The assigner runs
      // inside this call, so all internal fields are filled when the static constructor finishes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
