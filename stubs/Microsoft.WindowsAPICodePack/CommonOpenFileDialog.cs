// Stand-in for Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog (Windows API Code Pack):
// a folder picker (IsFolderPicker) or a file picker, shown through the WinForms dialogs.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public class CommonOpenFileDialog : IDisposable
    {
        /// <summary>true: pick a folder; false: pick a file</summary>
        public bool IsFolderPicker { get; set; }

        public string Title { get; set; } = string.Empty;

        public string InitialDirectory { get; set; } = string.Empty;

        /// <summary>the folder or file shown first (a folder picker starts there)</summary>
        public string DefaultFileName { get; set; } = string.Empty;

        /// <summary>The chosen folder or file after ShowDialog returned Ok</summary>
        public string FileName { get; private set; } = string.Empty;

        public CommonFileDialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public CommonFileDialogResult ShowDialog(IntPtr ownerWindowHandle)
        {
            return ShowDialog(ownerWindowHandle == IntPtr.Zero ? null : new OwnerHandle(ownerWindowHandle));
        }

        private class OwnerHandle : IWin32Window
        {
            public OwnerHandle(IntPtr handle) { Handle = handle; }
            public IntPtr Handle { get; private set; }
        }

        public CommonFileDialogResult ShowDialog(IWin32Window owner)
        {
            if (IsFolderPicker)
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Description = Title;
                    dlg.SelectedPath = string.IsNullOrEmpty(DefaultFileName) ? InitialDirectory : DefaultFileName;
                    if (dlg.ShowDialog(owner) != DialogResult.OK)
                    {
                        return CommonFileDialogResult.Cancel;
                    }
                    FileName = dlg.SelectedPath;
                    return CommonFileDialogResult.Ok;
                }
            }
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = Title;
                dlg.InitialDirectory = InitialDirectory;
                dlg.FileName = DefaultFileName;
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dlg.FileName;
                return CommonFileDialogResult.Ok;
            }
        }

        public void Dispose()
        {
        }
    }
}
