/*
 * Adds a static row-index field to this user control, initialized to -1.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        private static int m_btCtrlBindRow = -1;
    }
}
