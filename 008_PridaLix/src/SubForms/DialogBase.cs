/*
 * Static helpers that place dialog controls at fixed pixel positions and turn edited text back
 * into numbers with a fallback. The dialogs call InitDialog first, then add fields from the top
 * down, and add the OK and Cancel buttons last.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>layout helpers shared by the small dialogs of the editor</summary>
    internal static class DlgUtil
    {
        /// <summary>
        /// Positions both buttons from the form's current ClientSize, so InitDialog must have set
        /// it first; at width 340, OK sits at x 160 and Cancel at x 250. Because OK carries
        /// DialogResult.OK, a Click handler on the returned button can set DialogResult to None to
        /// keep the dialog open.
        /// </summary>
        public static Button AddOkCancel(Form frm, int nTop, bool bReadOnly)
        {
            Button btnOk = new Button() { Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BtnOk), DialogResult = DialogResult.OK, Location = new Point(frm.ClientSize.Width - 180, nTop), Size = new Size(80, 26) };
            Button btnCancel = new Button() { Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Cancel), DialogResult = DialogResult.Cancel, Location = new Point(frm.ClientSize.Width - 90, nTop), Size = new Size(80, 26) };
            btnOk.Anchor = btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            frm.Controls.Add(btnOk);
            frm.Controls.Add(btnCancel);
            frm.AcceptButton = btnOk;
            frm.CancelButton = btnCancel;
            return btnOk;
        }

        public static void InitDialog(Form frm, string strTitle, int nWidth, int nHeight)
        {
            frm.Text = strTitle;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MinimizeBox = false;
            frm.MaximizeBox = false;
            frm.ShowInTaskbar = false;
            frm.ClientSize = new Size(nWidth, nHeight);
        }

        public static TextBox AddField(Control parent, string strLabel, string strValue, int nTop, int nLabelWidth = 140)
        {
            parent.Controls.Add(new Label() { Text = strLabel, Location = new Point(10, nTop + 3), Size = new Size(nLabelWidth, 20) });
            // The text box starts 15 px to the right of the label, at x 155 with the default label
            // width of 140.
            TextBox txt = new TextBox() { Text = strValue, Location = new Point(nLabelWidth + 15, nTop), Size = new Size(160, 20) };
            parent.Controls.Add(txt);
            return txt;
        }

        public static CheckBox AddCheck(Control parent, string strLabel, bool bValue, int nLeft, int nTop)
        {
            CheckBox chk = new CheckBox() { Text = strLabel, Checked = bValue, Location = new Point(nLeft, nTop), AutoSize = true };
            parent.Controls.Add(chk);
            return chk;
        }

        public static float ToFloat(string str, float fDefault)
        {
            float f;
            // Uses the invariant culture: "1.5" parses, while "1,5" does not and gives fDefault.
            return float.TryParse(str, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : fDefault;
        }

        public static uint ToUInt(string str, uint nDefault)
        {
            uint n;
            // Uses the current culture; negative or non-numeric text gives nDefault.
            return uint.TryParse(str, out n) ? n : nDefault;
        }

        public static string F(double d)
        {
            return d.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
