/*
 * A small modal dialog that edits one directory or file name through editValue. When bCheckName is
 * set, OK rejects names containing characters invalid for the chosen kind; otherwise it closes
 * with OK. OneZwjManyFix and IsSystem are only stored from the constructor for the caller to read
 * back.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Interface.CustomReport
{
    /// <summary>
    /// 编辑自定义导出的目录名或文件名：一个文本框，确定时返回 editValue
    /// </summary>
    public class EditFileName : Form
    {
        private readonly TextBox _txtName = new TextBox();
        private readonly bool _bFileName;
        private readonly bool _bCheckName;

        /// <param name="bFileName">真为文件名，假为目录名</param>
        /// <param name="bOneZwjManyFix">多模无线参数一键修改时打开</param>
        /// <param name="bIsSystem">系统(基站)名称，假为自定义</param>
        /// <param name="bCheckName">确定时检查名称中不能用于文件名的字符</param>
        public EditFileName(bool bFileName, bool bOneZwjManyFix, bool bIsSystem, bool bCheckName)
        {
            _bFileName = bFileName;
            _bCheckName = bCheckName;
            OneZwjManyFix = bOneZwjManyFix;
            IsSystem = bIsSystem;

            Text = bFileName ? Common.Resource.Resource.fileName : Common.Resource.Resource.DirectoryName;
            Icon = Common.ProgramImage.Icon;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(380, 80);

            _txtName.SetBounds(12, 12, 356, 23);
            Button btnOk = new Button { Text = Common.Resource.Resource.ok };
            btnOk.SetBounds(212, 45, 75, 25);
            btnOk.Click += BtnOk_Click;
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(293, 45, 75, 25);
            Controls.AddRange(new Control[] { _txtName, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public bool OneZwjManyFix { get; private set; }

        public bool IsSystem { get; private set; }

        /// <summary>
        /// Reads and writes the text box directly, so the value is live before OK and is not
        /// trimmed.
        /// </summary>
        public string editValue
        {
            get { return _txtName.Text; }
            set { _txtName.Text = value; }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Without bCheckName, any text is accepted, including an empty one.
            if (_bCheckName)
            {
                // 目录名可含子目录分隔符
                char[] invalid = _bFileName ? Path.GetInvalidFileNameChars() : Path.GetInvalidPathChars();
                if (editValue.IndexOfAny(invalid) >= 0)
                {
                    // An invalid name shows an error containing the text and keeps the dialog
                    // open.
                    MessageBox.Show(string.Format("{0}: {1}", Common.Resource.Resource.error, editValue));
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
