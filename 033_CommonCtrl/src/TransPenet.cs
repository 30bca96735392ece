// CommonCtrl: the project's own control library, written from its callers.
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A semi-transparent window: the parts painted in TranspColor are see-through and the rest is
    /// shown with Transparency (0 = invisible .. 255 = opaque).
    /// </summary>
    public class TransPenet : Form
    {
        private int _transparency = 255;

        /// <summary>the colour shown as transparent (the window's TransparencyKey)</summary>
        public Color TranspColor
        {
            get { return TransparencyKey; }
            set { TransparencyKey = value; }
        }

        /// <summary>opacity of the window, 0..255</summary>
        public int Transparency
        {
            get { return _transparency; }
            set
            {
                _transparency = value < 0 ? 0 : (value > 255 ? 255 : value);
                Opacity = _transparency / 255.0;
            }
        }
    }
}
