/*
 * Exposes a protocol buffer file descriptor and an extension-registration hook that leaves the
 * registry unchanged.
 */
namespace SELNEVEX {
  public static partial class StepInfo {
    public static void RegisterAllExtensions(Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
    #region Static variables

    public static Google.ProtocolBuffers.Descriptors.FileDescriptor Descriptor {
      get { return descriptor; }
    }

    #endregion
  }
}
