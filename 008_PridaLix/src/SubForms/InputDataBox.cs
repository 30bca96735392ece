/*
 * Shows a modal fixed-size dialog with a prompt, a text box holding strDefault, and OK and Cancel
 * buttons. It returns the typed text on OK or strCancelValue otherwise, so a caller can pick a
 * cancel value that no typing could produce. The using block disposes the form once the result has
 * been read.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>输入框: asks for one line of text; Cancel gives strCancelValue</summary>
    public static class InputDataBox
    {
        public static string Input(string strTitle, string strPrompt, string strDefault, string strCancelValue)
        {
            using (Form frm = new Form())
            {
                frm.Text = strTitle;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.ClientSize = new Size(360, 110);
                Label lbl = new Label() { Text = strPrompt, Location = new Point(10, 10), Size = new Size(340, 20) };
                TextBox txt = new TextBox() { Text = strDefault, Location = new Point(10, 35), Size = new Size(340, 20) };
                Button btnOk = new Button() { Text = multLangMng.GetLangStr(EnumLangID.BuildTest_BtnOk), DialogResult = DialogResult.OK, Location = new Point(190, 70) };
                Button btnCancel = new Button() { Text = multLangMng.GetLangStr(EnumLangID.BuildTest_Cancel), DialogResult = DialogResult.Cancel, Location = new Point(275, 70) };
                frm.Controls.AddRange(new Control[] { lbl, txt, btnOk, btnCancel });
                frm.AcceptButton = btnOk;
                frm.CancelButton = btnCancel;
                // Enter presses OK and Esc presses Cancel; closing with the title bar also returns
                // strCancelValue.
                return frm.ShowDialog() == DialogResult.OK ? txt.Text : strCancelValue;
            }
        }
    }
}
