/*
 * Base dialog for forms made of rows, each a label plus a text box. Subclasses add rows with
 * AddRow, may hide them with SetRowVisible and override CheckInput. Each change re-lays out the
 * rows and resizes the window, and OK closes only when CheckInput returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.RigthMenuView
{
    /// <summary>
    /// 几行 "说明 + 输入框" 的对话框; 确定时 CheckInput 不通过则不关闭
    /// </summary>
    public class InputRowsForm : Form
    {
        /// <summary>
        /// Always holds pairs in order, label then text box, so a text box sits at an odd index
        /// with its label just before it.
        /// </summary>
        private readonly List<Control> _rows = new List<Control>();
        // 隐藏的行的输入框: 窗口显示前各行的 Visible 都是 false, 不能用它判断
        private readonly HashSet<Control> _hiddenRows = new HashSet<Control>();
        private readonly Button _btnOK = new Button();
        private readonly Button _btnCancel = new Button();

        public InputRowsForm(string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            _btnOK.Text = Common.Resource.Resource.ok;
            _btnCancel.Text = Common.Resource.Resource.cancel;
            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnOK.Click += BtnOK_Click;
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            Controls.Add(_btnOK);
            Controls.Add(_btnCancel);
            // With no rows yet, this places the buttons at y = 25 and sets the client height to
            // 60. Each AddRow then grows it.
            Layout();
        }

        /// <summary>
        /// 加一行, 返回它的输入框
        /// </summary>
        protected TextBox AddRow(string label, string value = "")
        {
            Label lbl = new Label { Text = label, AutoSize = true };
            TextBox txt = new TextBox { Text = value, Width = 150 };
            Controls.Add(lbl);
            Controls.Add(txt);
            _rows.Add(lbl);
            _rows.Add(txt);
            Layout();
            return txt;
        }

        /// <summary>
        /// 显示/隐藏某一行
        /// </summary>
        protected void SetRowVisible(TextBox txt, bool visible)
        {
            int i = _rows.IndexOf(txt);
            // A text box that is not in the rows gives -1 and is ignored. Because text boxes are
            // never at index 0, this only rejects unknown ones.
            if (i <= 0) return;
            _rows[i - 1].Visible = visible;
            txt.Visible = visible;
            if (visible) _hiddenRows.Remove(txt); else _hiddenRows.Add(txt);
            Layout();
        }

        /// <summary>
        /// 输入检查, 不通过时提示并返回 false
        /// </summary>
        protected virtual bool CheckInput()
        {
            return true;
        }

        private new void Layout()
        {
            int y = 15;
            // Each visible row takes 30 pixels starting at 15, and hidden rows take no space. With
            // three rows and one hidden, y ends at 75, the buttons go to 85 and the client height
            // becomes 120.
            for (int i = 0; i + 1 < _rows.Count; i += 2)
            {
                if (_hiddenRows.Contains(_rows[i + 1])) continue;
                _rows[i].Location = new Point(12, y + 3);
                _rows[i + 1].Location = new Point(150, y);
                y += 30;
            }
            _btnOK.Location = new Point(120, y + 10);
            _btnCancel.Location = new Point(205, y + 10);
            ClientSize = new Size(320, y + 45);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // When the check fails, DialogResult is left unset, so the dialog stays open for
            // correction.
            if (CheckInput())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
