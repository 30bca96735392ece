/*
 * Dialogs that ask for a single name, for a step file or a project folder. NameInputWnd builds the
 * text box and the Cancel button; each subclass adds its own OK buttons through AddOkButton. An OK
 * click trims the text, checks that it is a valid file name and then runs the subclass Check; only
 * if both pass does it run the button's action, set DialogResult to OK and close. RenameStep
 * checks against the existing file names, and the two project dialogs check for existing folders
 * under a root directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 一行名称输入的对话框(工步文件/项目目录): 名称须是合法文件名, Check 另加检查
    /// </summary>
    public class NameInputWnd : Form
    {
        protected readonly TextBox _txtName = new TextBox();
        protected readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();

        public NameInputWnd(string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 90);
            Controls.Add(new Label { Text = Resource.Name, Location = new Point(12, 16), AutoSize = true });
            _txtName.SetBounds(90, 12, 275, 24);
            _buttons.SetBounds(12, 50, 353, 32);
            // Buttons flow right to left, so Cancel, added first, sits at the right and later OK
            // buttons sit to its left.
            _buttons.FlowDirection = FlowDirection.RightToLeft;
            Button btnCancel = new Button { Text = Resource.cancel, Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            _buttons.Controls.Add(btnCancel);
            Controls.AddRange(new Control[] { _txtName, _buttons });
            CancelButton = btnCancel;
        }

        protected Button AddOkButton(string text, Action onOk)
        {
            Button btn = new Button { Text = text, Size = new Size(85, 26) };
            btn.Click += (s, e) =>
            {
                // Leading and trailing spaces are removed before any check.
                string name = _txtName.Text.Trim();
                if (!SetTestName.IsValidName(name, false))
                {
                    MessageBox.Show(Resource.fileNameEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A failed Check is reported as a name that already exists.
                if (!Check(name))
                {
                    MessageBox.Show(Resource.fileExist, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The action runs only after both checks pass, so a rejected name leaves the
                // result properties unchanged.
                onOk();
                DialogResult = DialogResult.OK;
                Close();
            };
            _buttons.Controls.Add(btn);
            return btn;
        }

        protected virtual bool Check(string name)
        {
            return true;
        }
    }

    /// <summary>
    /// 文件改名: StepName 进为原名, 确定后为新名(不能与 ListExistStepFileName 中原名以外的重名)
    /// </summary>
    public class RenameStep : NameInputWnd
    {
        public List<string> ListExistStepFileName { get; set; } = new List<string>();
        public string StepName { get; set; } = string.Empty;

        public RenameStep() : base(Resource.renameFileName)
        {
            AddOkButton(Resource.ok, () => StepName = _txtName.Text.Trim());
            // StepName must be set before the dialog is shown, because the text box is filled from
            // it on Load.
            Load += (s, e) => _txtName.Text = StepName;
        }

        protected override bool Check(string name)
        {
            // Keeping the original name is always allowed; any other name is compared without
            // regard to case. With StepName "A" and existing names "a" and "B", typing "b" is
            // rejected.
            return name == StepName || !ListExistStepFileName.Contains(name, StringComparer.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// 新建项目目录(根目录下的一个文件夹): 确定后 ProjectName 为新目录名(不能已存在)
    /// </summary>
    public class CreateStepProject : NameInputWnd
    {
        private readonly string _root;

        public string ProjectName { get; set; } = string.Empty;

        public CreateStepProject(string root) : base(Resource.ProjectName)
        {
            // A null root becomes empty, so the folder is checked relative to the current
            // directory.
            _root = root ?? string.Empty;
            AddOkButton(Resource.New, () => ProjectName = _txtName.Text.Trim());
        }

        protected override bool Check(string name)
        {
            // Rejects a name whose folder already exists under the root.
            return !Directory.Exists(Path.Combine(_root, name));
        }
    }

    /// <summary>
    /// 项目目录改名或复制: ProjectName 进为原名, 确定后为新名; Resultt 为所选操作
    /// </summary>
    public class ResetStepProject : NameInputWnd
    {
        public enum Result
        {
            Rename,
            Copy,
        }

        private readonly string _root;
        private string _oldName = string.Empty;

        public string ProjectName { get; set; } = string.Empty;
        public Result Resultt { get; set; } = Result.Rename;

        public ResetStepProject(string root) : base(Resource.ProjectName)
        {
            _root = root ?? string.Empty;
            AddOkButton(Resource.copy, () => { ProjectName = _txtName.Text.Trim(); Resultt = Result.Copy; });
            AddOkButton(Resource.renameFileName, () => { ProjectName = _txtName.Text.Trim(); Resultt = Result.Rename; });
            // The original name is saved on Load, so ProjectName must be set before the dialog is
            // shown.
            Load += (s, e) => { _oldName = ProjectName; _txtName.Text = ProjectName; };
        }

        protected override bool Check(string name)
        {
            // The original name passes so the dialog can be confirmed unchanged; any other name
            // must not exist as a folder under the root.
            return name == _oldName || !Directory.Exists(Path.Combine(_root, name));
        }
    }
}
