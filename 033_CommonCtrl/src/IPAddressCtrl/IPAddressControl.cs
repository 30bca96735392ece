// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CommonCtrl.IPAddressCtrl
{
    /// <summary>
    /// An IPv4 address box: four fields of 0-255 separated by dots. Text is "a.b.c.d", or empty when
    /// every field is empty; setting it splits the address into the fields.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        /// <summary>
        /// Four text boxes hold the octets and three labels draw the dots between them; both arrays
        /// are filled once in the constructor and are never replaced.
        /// </summary>
        private readonly TextBox[] _fields = new TextBox[4];
        private readonly Label[] _dots = new Label[3];
        private bool _readOnly;

        public IPAddressControl()
        {
            for (int i = 0; i < 4; i++)
            {
                // Each lambda captures its own copy of the index; capturing the loop variable i
                // would give every handler the value 4 after the loop.
                int index = i;
                var box = new TextBox { BorderStyle = BorderStyle.None, MaxLength = 3, TextAlign = HorizontalAlignment.Center };
                box.KeyPress += (s, e) => OnFieldKeyPress(index, e);
                box.TextChanged += (s, e) => OnFieldTextChanged(index);
                _fields[i] = box;
                Controls.Add(box);
                if (i < 3)
                {
                    _dots[i] = new Label { Text = ".", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
                    Controls.Add(_dots[i]);
                }
            }
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.Fixed3D;
            LayoutFields();
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                foreach (var f in _fields)
                    f.ReadOnly = value;
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get
            {
                // Empty fields still give empty parts, e.g. fields "192", "", "1", "" give
                // "192..1.".
                if (_fields.All(f => f.Text.Length == 0))
                    return string.Empty;
                return string.Join(".", _fields.Select(f => f.Text));
            }
            set
            {
                // A null value counts as empty; missing parts clear their fields and parts after
                // the fourth are dropped, so "10.0.0" leaves the last field empty.
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                    _fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
                // Each field's TextChanged already raises TextChanged, so setting Text raises it
                // several times, with this final call after all four fields are set.
                OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // the base constructor sets BackColor before the fields exist
            foreach (var f in _fields)
                if (f != null)
                    f.BackColor = BackColor;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutFields();
        }

        private void LayoutFields()
        {
            int dotW = 6;
            // The width left after three 6-pixel dots is shared equally, at least 8 each; at a
            // client width of 120, each field is 25 wide, at x = 0, 31, 62 and 93.
            int w = Math.Max(8, (ClientSize.Width - 3 * dotW) / 4);
            int h = _fields[0].PreferredHeight;
            int y = Math.Max(0, (ClientSize.Height - h) / 2);
            int x = 0;
            for (int i = 0; i < 4; i++)
            {
                _fields[i].SetBounds(x, y, w, h);
                x += w;
                if (i < 3)
                {
                    // Dots span the full client height so their centred text lines up with the
                    // vertically centred fields.
                    _dots[i].SetBounds(x, 0, dotW, ClientSize.Height);
                    x += dotW;
                }
            }
        }

        private void OnFieldKeyPress(int index, KeyPressEventArgs e)
        {
            TextBox box = _fields[index];
            // A dot is never inserted; it moves to the next field only when the current one has
            // digits.
            if (e.KeyChar == '.')
            {
                // A dot moves on to the next field.
                e.Handled = true;
                if (index < 3 && box.Text.Length > 0)
                    _fields[index + 1].Focus();
                return;
            }
            // Backspace in an empty field moves to the previous field without being handled, which
            // is harmless since an empty box has nothing to delete.
            if (e.KeyChar == '\b' && box.Text.Length == 0 && index > 0)
            {
                _fields[index - 1].Focus();
                return;
            }
            if (char.IsControl(e.KeyChar))
                return;
            if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            // The text that would result replaces the selection, e.g. "25" with the caret at the
            // end plus '6' gives "256", which is over 255 and refused.
            string next = box.Text.Substring(0, box.SelectionStart) + e.KeyChar + box.Text.Substring(box.SelectionStart + box.SelectionLength);
            if (int.Parse(next) > 255)
                e.Handled = true;
        }

        private void OnFieldTextChanged(int index)
        {
            TextBox box = _fields[index];
            // The field advances only when it has focus, so filling the fields through Text does
            // not move focus.
            if (box.Focused && box.Text.Length == 3 && index < 3)
                _fields[index + 1].Focus();
            OnTextChanged(EventArgs.Empty);
        }
    }
}
