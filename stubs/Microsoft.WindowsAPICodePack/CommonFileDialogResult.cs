// Stand-in for Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult (Windows API Code Pack).
namespace Microsoft.WindowsAPICodePack.Dialogs
{
    /// <summary>Result of a common file dialog.</summary>
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }
}
