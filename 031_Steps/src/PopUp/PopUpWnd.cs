/*
 * Builds a dialog with one checkbox and one text box per PopupParam.type value. Clearing a
 * checkbox can be reverted by the CheckPwd delegate. OK checks that every ticked row holds a
 * number, then packs each row's tick state and trimmed text into a new PopupParam that is exposed
 * as PopupResult. MultCap and Client are only stored here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Network;
using Resource = Common.Resource.Resource;

namespace Steps.PopUp
{
    /// <summary>
    /// 弹窗保护参数(NINGDE 建工步启动前): 每种 PopupParam.type 一行, 勾选并填值的参数合并进工步保护;
    /// 去掉一个已勾选的参数要先过密码检查(CheckPwd)
    /// </summary>
    public class PopUpWnd : Form
    {
        /// <summary>
        /// 管理员检查或否; 没有设置时通过
        /// </summary>
        public delegate bool DelegateCheckPwd(bool bAdmin);

        /// <summary>
        /// Both arrays are indexed by row, 0 to PopupParam.Count - 1, and row i is captioned with
        /// the name of PopupParam.type value i.
        /// </summary>
        private readonly CheckBox[] _ckb = new CheckBox[PopupParam.Count];
        private readonly TextBox[] _txt = new TextBox[PopupParam.Count];
        /// <summary>
        /// Set while the handler ticks a box again, so that the CheckedChanged event it raises does
        /// not ask for the password a second time.
        /// </summary>
        private bool _inPwd;

        /// <param name="bPopUp">系统设置的弹窗保护: 为 true 时各参数默认勾选</param>
        public PopUpWnd(bool bPopUp)
        {
            Text = Resource.protectCondition;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // The height grows by 30 pixels per row; with 3 rows, the client area is 40 + 90 = 130
            // pixels high, and the buttons sit at y = 12 + 90.
            ClientSize = new Size(380, 40 + PopupParam.Count * 30);
            for (int i = 0; i < PopupParam.Count; i++)
            {
                _ckb[i] = new CheckBox { Text = ((PopupParam.type)i).ToString(), Location = new Point(12, 10 + i * 30), Size = new Size(200, 24), Checked = bPopUp };
                _txt[i] = new TextBox { Location = new Point(220, 10 + i * 30), Size = new Size(145, 24) };
                _ckb[i].CheckedChanged += Ckb_CheckedChanged;
                Controls.Add(_ckb[i]);
                Controls.Add(_txt[i]);
            }
            Button btnOK = new Button { Text = Resource.ok, Location = new Point(185, 12 + PopupParam.Count * 30), Size = new Size(85, 24) };
            Button btnCancel = new Button { Text = Resource.cancel, Location = new Point(280, 12 + PopupParam.Count * 30), Size = new Size(85, 24), DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        public string MultCap { get; set; }

        public Client Client { get; set; }

        public DelegateCheckPwd CheckPwd;

        /// <summary>
        /// 确定后的结果
        /// </summary>
        public PopupParam PopupResult { get; private set; }

        private void Ckb_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckb = (CheckBox)sender;
            // Only clearing a box is checked; ticking a box, a re-entrant event, or a missing
            // delegate all pass straight through.
            if (_inPwd || ckb.Checked || CheckPwd == null)
            {
                return;
            }
            // The delegate is asked for the non-admin check; if it refuses, the box is ticked
            // again under the _inPwd guard.
            if (!CheckPwd(false))
            {
                _inPwd = true;
                ckb.Checked = true;
                _inPwd = false;
            }
        }

        /// <summary>
        /// 勾选的参数要填数值
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            PopupParam param = new PopupParam();
            for (int i = 0; i < PopupParam.Count; i++)
            {
                double d;
                string value = _txt[i].Text.Trim();
                // Rows that are not ticked are not parsed, and their text is stored as it stands.
                if (_ckb[i].Checked && !double.TryParse(value, out d))
                {
                    MessageBox.Show(_ckb[i].Text, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _txt[i].Focus();
                    return;
                }
                // Values are kept as trimmed strings; the parsed double is used only for the
                // check.
                param.ListChecked[i] = _ckb[i].Checked;
                param.ListItems[i] = value;
            }
            // PopupResult is only assigned here. After Cancel, it keeps what an earlier OK left,
            // or null.
            PopupResult = param;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
