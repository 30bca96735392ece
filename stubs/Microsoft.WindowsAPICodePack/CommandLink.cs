// Stand-in for Microsoft.WindowsAPICodePack.Controls.WindowsForms.CommandLink (Windows API Code Pack):
// a plain button; the note text is kept but not drawn.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Controls.WindowsForms
{
    public class CommandLink : Button
    {
        /// <summary>Note under the button text (kept, not drawn)</summary>
        public string NoteText { get; set; } = string.Empty;
    }
}
