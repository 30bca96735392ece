// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
using System.Drawing;

namespace DevComponents.DotNetBar.Rendering
{
    /// <summary>Colours of the SuperTabControl's control box (menu and close buttons).</summary>
    public class SuperTabColorTable
    {
        public SuperTabControlBoxStateColorTable ControlBoxDefault { get; set; }
        public SuperTabControlBoxStateColorTable ControlBoxMouseOver { get; set; }
        public SuperTabControlBoxStateColorTable ControlBoxPressed { get; set; }
    }

    public class SuperTabControlBoxStateColorTable
    {
        public Color Background { get; set; }
    }
}
