// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of GetBmsSearch.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GetBmsSearch {

    #region Extension registration
    /// <summary>
    /// Hook invoked by the descriptor assigner below with a freshly created registry; its body adds
    /// nothing, so the registry is returned to the library exactly as created.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor and accessor-table pairs, one per message type. All six stay null until the
    /// static constructor's assigner runs, and the message classes read them through their own
    /// Descriptor and InternalFieldAccessors properties.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TPacketGetBmsSearch__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetBmsSearch, global::SELNEVEX.TPacketGetBmsSearch.Builder> internal__static_SELNEVEX_TPacketGetBmsSearch__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TRespGetBmsSearch__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetBmsSearch, global::SELNEVEX.TRespGetBmsSearch.Builder> internal__static_SELNEVEX_TRespGetBmsSearch__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_TCANSerachResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TCANSerachResult, global::SELNEVEX.TCANSerachResult.Builder> internal__static_SELNEVEX_TCANSerachResult__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property from outside first runs the static constructor, so callers receive the
    /// built root rather than null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only inside the assigner delegate, from the root that the library build call passes
    /// back.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    static GetBmsSearch() {
      // The serialized file descriptor is stored as Base64 split over several literals. The pieces
      // are joined and decoded into raw bytes before being handed to the library.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJHZXRCbXNTZWFyY2gucHJvdG8SB0JUU1BMVVMiNQoTVFBhY2tldEdldEJt", 
            "c1NlYXJjaBIeCgpTZWFyY2hUeXBlGAEgASgNUgpTZWFyY2hUeXBlImYKEVRS", 
            "ZXNwR2V0Qm1zU2VhcmNoEh4KClNlYXJjaFR5cGUYASABKA1SClNlYXJjaFR5", 
            "cGUSMQoGUmVzdWx0GAIgAygLMhkuQlRTUExVUy5UQ0FOU2VyYWNoUmVzdWx0", 
            "UgZSZXN1bHQiZAoQVENBTlNlcmFjaFJlc3VsdBIUCgVpbmRleBgBIAEoDVIF", 
            "aW5kZXgSIAoLSURBbGxDb3VudHMYAiABKA1SC0lEQWxsQ291bnRzEhgKB0lE", 
            "VmFsdWUYAyADKA1SB0lEVmFsdWViBnByb3RvMw=="));
      // Callback the library invokes with the built root. It stores the root first, because the
      // following lines read message types through the Descriptor property, which returns that
      // field.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes is indexed in declaration order, so indices 0, 1 and 2 must stay matched to
        // TPacketGetBmsSearch, TRespGetBmsSearch and TCANSerachResult respectively.
        internal__static_SELNEVEX_TPacketGetBmsSearch__Descriptor = Descriptor.MessageTypes[0];
        // The string array names the properties the accessor table binds on the message and
        // builder types, in field order; this message has only SearchType.
        internal__static_SELNEVEX_TPacketGetBmsSearch__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TPacketGetBmsSearch, global::SELNEVEX.TPacketGetBmsSearch.Builder>(internal__static_SELNEVEX_TPacketGetBmsSearch__Descriptor,
                new string[] { "SearchType",  });
        internal__static_SELNEVEX_TRespGetBmsSearch__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_TRespGetBmsSearch__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TRespGetBmsSearch, global::SELNEVEX.TRespGetBmsSearch.Builder>(internal__static_SELNEVEX_TRespGetBmsSearch__Descriptor,
                new string[] { "SearchType", "Result",  });
        internal__static_SELNEVEX_TCANSerachResult__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_TCANSerachResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::SELNEVEX.TCANSerachResult, global::SELNEVEX.TCANSerachResult.Builder>(internal__static_SELNEVEX_TCANSerachResult__Descriptor,
                new string[] { "Index", "IDAllCounts", "IDValue",  });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array means the descriptor is built from these bytes alone; the
      // assigner runs during this call.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
