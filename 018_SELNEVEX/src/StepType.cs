// Written in the style of the protobuf-csharp-port classes beside it (descriptor holder of StepType.proto).
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace SELNEVEX {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class StepType {

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property first runs the static constructor, which builds the descriptor and
    /// stores it in the field below through the assigner.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per type: decodes the embedded serialized descriptor, then passes it to the
    /// library with the assigner. The library builds the descriptor and calls the assigner with the
    /// built root.
    /// </summary>
    static StepType() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5TdGVwVHlwZS5wcm90bxIHQlRTUExVUyocCglUU3RlcFR5cGUSDwoLdHN0", 
            "VW5gTEKnpmIMYWVGrAJtrX2o"));
      // The root is stored before extensions are registered, so the Descriptor property already
      // works while registration runs. The filled registry is returned to the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the descriptor is built with no dependencies on other file
      // descriptors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }

}

#endregion Designer generated code
