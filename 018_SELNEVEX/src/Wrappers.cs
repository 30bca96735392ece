// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of google/protobuf/wrappers.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Wrappers {

    #region Extension registration
    /// <summary>
    /// Leaves the registry unchanged; the static constructor's assigner calls it on a new registry
    /// and returns that registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// A descriptor and field-accessor table for each of the nine wrapper messages. All stay null
    /// until the assigner in the static constructor sets them, and message classes such as
    /// UInt64Value read theirs from here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_DoubleValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.DoubleValue, global::google.protobuf.DoubleValue.Builder> internal__static_SELNEVEX_DoubleValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_FloatValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.FloatValue, global::google.protobuf.FloatValue.Builder> internal__static_SELNEVEX_FloatValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_Int64Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int64Value, global::google.protobuf.Int64Value.Builder> internal__static_SELNEVEX_Int64Value__FieldAccessorTable;
    /// <summary>
    /// Read by UInt64Value.Descriptor and UInt64Value.InternalFieldAccessors.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_UInt64Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt64Value, global::google.protobuf.UInt64Value.Builder> internal__static_SELNEVEX_UInt64Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_Int32Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int32Value, global::google.protobuf.Int32Value.Builder> internal__static_SELNEVEX_Int32Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_UInt32Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt32Value, global::google.protobuf.UInt32Value.Builder> internal__static_SELNEVEX_UInt32Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_BoolValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BoolValue, global::google.protobuf.BoolValue.Builder> internal__static_SELNEVEX_BoolValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_StringValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.StringValue, global::google.protobuf.StringValue.Builder> internal__static_SELNEVEX_StringValue__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_SELNEVEX_BytesValue__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BytesValue, global::google.protobuf.BytesValue.Builder> internal__static_SELNEVEX_BytesValue__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set only by the assigner callback in the static constructor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first use of Wrappers; UInt64Value touches Descriptor in its own static
    /// constructor to trigger it.
    /// </summary>
    static Wrappers() {
      // A serialized file descriptor, split into chunks of base64 text that are joined before
      // conversion to bytes. It must not be edited by hand, since the message order in it fixes
      // the MessageTypes indices used below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch5nb29nbGUvcHJvdG9idWYvd3JhcHBlcnMucHJvdG8SD2dvb2dsZS5wcm90", 
            "b2J1ZiIjCgtEb3VibGVWYWx1ZRIUCgV2YWx1ZRgBIAEoAVIFdmFsdWUiIgoK", 
            "RmxvYXRWYWx1ZRIUCgV2YWx1ZRgBIAEoAlIFdmFsdWUiIgoKSW50NjRWYWx1", 
            "ZRIUCgV2YWx1ZRgBIAEoA1IFdmFsdWUiIwoLVUludDY0VmFsdWUSFAoFdmFs", 
            "dWUYASABKARSBXZhbHVlIiIKCkludDMyVmFsdWUSFAoFdmFsdWUYASABKAVS", 
            "BXZhbHVlIiMKC1VJbnQzMlZhbHVlEhQKBXZhbHVlGAEgASgNUgV2YWx1ZSIh", 
            "CglCb29sVmFsdWUSFAoFdmFsdWUYASABKAhSBXZhbHVlIiMKC1N0cmluZ1Zh", 
            "bHVlEhQKBXZhbHVlGAEgASgJUgV2YWx1ZSIiCgpCeXRlc1ZhbHVlEhQKBXZh", 
            "bHVlGAEgASgMUgV2YWx1ZWIGcHJvdG8z"));
      // The callback that the library invokes with the built FileDescriptor; it stores the root
      // and wires each message descriptor to its accessor table.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first, because every following line reads MessageTypes through the
        // Descriptor property, which returns this field.
        descriptor = root;
        // MessageTypes follows the order of messages in the descriptor data, from index 0 for
        // DoubleValue through 8 for BytesValue; changing either side breaks the pairing.
        internal__static_SELNEVEX_DoubleValue__Descriptor = Descriptor.MessageTypes[0];
        // Each table is built right after its descriptor, passing the one property name "Value"
        // for the wrapper's single field.
        internal__static_SELNEVEX_DoubleValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.DoubleValue, global::google.protobuf.DoubleValue.Builder>(internal__static_SELNEVEX_DoubleValue__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_FloatValue__Descriptor = Descriptor.MessageTypes[1];
        internal__static_SELNEVEX_FloatValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.FloatValue, global::google.protobuf.FloatValue.Builder>(internal__static_SELNEVEX_FloatValue__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_Int64Value__Descriptor = Descriptor.MessageTypes[2];
        internal__static_SELNEVEX_Int64Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int64Value, global::google.protobuf.Int64Value.Builder>(internal__static_SELNEVEX_Int64Value__Descriptor,
                new string[] { "Value",  });
        // Index 3 pairs with UInt64Value, whose Descriptor and InternalFieldAccessors read these
        // two fields.
        internal__static_SELNEVEX_UInt64Value__Descriptor = Descriptor.MessageTypes[3];
        internal__static_SELNEVEX_UInt64Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt64Value, global::google.protobuf.UInt64Value.Builder>(internal__static_SELNEVEX_UInt64Value__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_Int32Value__Descriptor = Descriptor.MessageTypes[4];
        internal__static_SELNEVEX_Int32Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.Int32Value, global::google.protobuf.Int32Value.Builder>(internal__static_SELNEVEX_Int32Value__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_UInt32Value__Descriptor = Descriptor.MessageTypes[5];
        internal__static_SELNEVEX_UInt32Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.UInt32Value, global::google.protobuf.UInt32Value.Builder>(internal__static_SELNEVEX_UInt32Value__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_BoolValue__Descriptor = Descriptor.MessageTypes[6];
        internal__static_SELNEVEX_BoolValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BoolValue, global::google.protobuf.BoolValue.Builder>(internal__static_SELNEVEX_BoolValue__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_StringValue__Descriptor = Descriptor.MessageTypes[7];
        internal__static_SELNEVEX_StringValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.StringValue, global::google.protobuf.StringValue.Builder>(internal__static_SELNEVEX_StringValue__Descriptor,
                new string[] { "Value",  });
        internal__static_SELNEVEX_BytesValue__Descriptor = Descriptor.MessageTypes[8];
        internal__static_SELNEVEX_BytesValue__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::google.protobuf.BytesValue, global::google.protobuf.BytesValue.Builder>(internal__static_SELNEVEX_BytesValue__Descriptor,
                new string[] { "Value",  });
        // The registry returned to the library is a fresh instance after RegisterAllExtensions,
        // which adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means this file depends on no other descriptor files; the library calls
      // assigner once the descriptor bytes are parsed.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
