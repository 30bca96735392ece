/*
 * Settings page for automatic backup, built in code as one labelled control per row. It can be
 * embedded in a host form or shown as an OK/Cancel dialog. Set loads a clone of a BackupParam into
 * the controls, and OnApply validates the controls and writes them into that clone, which
 * BackupParam returns. SetEnableExcel narrows the file types offered, and EnableEdit and
 * EnableModify switch between read-only, editable and dialog use.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// 自动备份设置页(嵌在自定义设置窗口和工步编辑器里): 备份方式、目录、文件类型和文件名.
    /// Set 显示一份备份参数的副本, OnApply 检查界面并写回, BackupParam 取结果
    /// </summary>
    public class BackupSet : Form
    {
        readonly SysConfigParam _sysConfig;
        readonly bool _is9s;
        /// <summary>
        /// The working copy that Set replaces and OnApply fills; it starts as a default instance,
        /// so BackupParam never returns null.
        /// </summary>
        BackupParam _backupParam = new BackupParam();
        bool _enableEdit = true;
        /// <summary>
        /// Y coordinate of the next row. It starts at 8 and grows by 28 for each row, and the later
        /// OK/Cancel buttons are placed from it.
        /// </summary>
        int _nextY = 8;

        CheckBox ckbAutoExecute;
        CheckBox ckbOnTime;
        TextBox txtOnTimeInterval;
        CheckBox ckbFree;
        TextBox txtFreeTime;
        TextBox txtBackupDir;
        Button btnBackupDir;
        ComboBox cmbFileType;
        ComboBox cmbFileNameType;
        TextBox txtCustomFileName;
        CheckBox ckbAddTimeWhenRepeat;
        CheckBox ckbCreateDirByDate;
        CheckBox ckbCreateDirByRemark;
        CheckBox ckbExportAux;
        CheckBox ckbExportMainAuxMerge;

        public BackupSet(SysConfigParam sysConfig, bool is9s)
        {
            _sysConfig = sysConfig;
            _is9s = is9s;
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.White;
            // The height starts small and grows as each NextRow call adds a row.
            ClientSize = new Size(520, 10);

            ckbAutoExecute = AddCheck("测试完成后备份");
            ckbOnTime = AddCheck("定时备份");
            txtOnTimeInterval = AddText("定时备份间隔(min)", 80);
            ckbFree = AddCheck("空闲时备份");
            txtFreeTime = AddText("空闲时间(min)", 80);
            txtBackupDir = AddText("备份目录", 260);
            btnBackupDir = new Button();
            btnBackupDir.Text = "...";
            btnBackupDir.Size = new Size(30, 23);
            // The browse button shares the directory row, to the right of the box, and is added
            // outside NextRow so it does not take a row of its own.
            btnBackupDir.Location = new Point(txtBackupDir.Right + 4, txtBackupDir.Top);
            btnBackupDir.Click += btnBackupDir_Click;
            Controls.Add(btnBackupDir);
            cmbFileType = AddCombo("文件类型", typeof(BackupParam.FileType));
            cmbFileNameType = AddCombo("文件名", typeof(BackupParam.FileNameType));
            txtCustomFileName = AddText("自定义文件名", 200);
            ckbAddTimeWhenRepeat = AddCheck("文件名重复时加时间");
            ckbCreateDirByDate = AddCheck("按日期建目录");
            ckbCreateDirByRemark = AddCheck("按备注建目录");
            ckbExportAux = AddCheck("导出辅助通道");
            ckbExportMainAuxMerge = AddCheck("主通道和辅助通道合并导出");
        }

        /// <summary>
        /// 启动测试时的备份设置: 应用时任务从现在开始计时
        /// </summary>
        public bool IsStartTest { get; set; }

        /// <summary>
        /// 嵌在宿主窗口里(TopLevel = false)时随宿主可用: Mono 打开模态窗口时把其余 Form 都禁用, 嵌入的这一页也在其中;
        /// 能否编辑由 EnableEdit 定
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!TopLevel && !Enabled)
            {
                // Setting Enabled back to true raises this handler again, and that second call
                // passes to the base class.
                Enabled = true;
                return;
            }
            base.OnEnabledChanged(e);
        }

        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                // Every child control is switched, including the OK and Cancel buttons once they
                // exist.
                foreach (Control c in Controls)
                {
                    c.Enabled = value;
                }
            }
        }

        /// <summary>
        /// 作为对话框修改已有任务的设置: 设置项可改, 底部出现确定/取消; 确定时 OnApply 通过才关闭(DialogResult.OK)
        /// </summary>
        public bool EnableModify
        {
            // False until the buttons have been created and while OK is hidden.
            get { return _btnOK != null && _btnOK.Visible; }
            set
            {
                // The buttons are created only on the first true and placed below the last row
                // added so far. The form grows by 36 pixels to fit them.
                if (value && _btnOK == null)
                {
                    _btnOK = new Button();
                    _btnOK.Text = Common.Resource.Resource.ok;
                    _btnOK.Location = new Point(330, _nextY + 4);
                    _btnOK.Click += btnOK_Click;
                    Button btnCancel = new Button();
                    btnCancel.Text = Common.Resource.Resource.cancel;
                    btnCancel.Location = new Point(420, _nextY + 4);
                    btnCancel.DialogResult = DialogResult.Cancel;
                    Controls.Add(_btnOK);
                    Controls.Add(btnCancel);
                    CancelButton = btnCancel;
                    ClientSize = new Size(520, _nextY + 36);
                }
                if (value)
                {
                    // This also re-enables controls that an earlier EnableEdit = false had turned
                    // off, the buttons among them.
                    EnableEdit = true;
                }
                else if (_btnOK != null)
                {
                    // Turning the mode off hides only OK, which makes the getter report false.
                    _btnOK.Visible = false;
                }
            }
        }

        Button _btnOK;

        void btnOK_Click(object sender, EventArgs e)
        {
            // On failure Reject has already shown the message, and the dialog stays open with
            // DialogResult unset.
            if (OnApply())
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// OnApply 之后为界面上的设置
        /// </summary>
        public BackupParam BackupParam
        {
            get { return _backupParam; }
        }

        /// <summary>
        /// 显示一份参数(副本, 取消时原参数不变)
        /// </summary>
        public void Set(BackupParam param)
        {
            // A null param shows defaults, and a non-null one is cloned so edits never reach the
            // caller's object until it reads BackupParam.
            _backupParam = param == null ? new BackupParam() : param.Clone();
            // Each mode is one flag bit of BackupTypee, so the three check boxes map to
            // independent bits.
            BackupParam.BackupType t = _backupParam.BackupTypee;
            ckbAutoExecute.Checked = (t & BackupParam.BackupType.AutoExecute) != 0;
            ckbOnTime.Checked = (t & BackupParam.BackupType.OnTime) != 0;
            ckbFree.Checked = (t & BackupParam.BackupType.Free) != 0;
            txtOnTimeInterval.Text = _backupParam.OnTimeInterval.ToString();
            txtFreeTime.Text = _backupParam.FreeTime.ToString();
            txtBackupDir.Text = _backupParam.BackupDir;
            cmbFileType.SelectedItem = _backupParam.FileTypee;
            // If the stored file type is not among the items (for example after
            // SetEnableExcel(false)) and nothing ends up selected, the first item is taken.
            if (cmbFileType.SelectedItem == null && cmbFileType.Items.Count > 0)
            {
                cmbFileType.SelectedIndex = 0;
            }
            cmbFileNameType.SelectedItem = _backupParam.FileNameTypee;
            txtCustomFileName.Text = _backupParam.CustomFileName;
            ckbAddTimeWhenRepeat.Checked = _backupParam.AddTimeWhenRepeat;
            ckbCreateDirByDate.Checked = _backupParam.CreateDirByDate;
            ckbCreateDirByRemark.Checked = _backupParam.CreateDirByRemark;
            ckbExportAux.Checked = _backupParam.ExportAux;
            ckbExportMainAuxMerge.Checked = _backupParam.ExportMainAuxMerge;
        }

        /// <summary>
        /// Excel 类文件类型是否可选(不可选时从文件类型里去掉, 选中的换成第一项)
        /// </summary>
        public void SetEnableExcel(bool enable)
        {
            // The previous selection is kept, and the combo box finds it again by Equals if that
            // value is still listed.
            object selected = cmbFileType.SelectedItem;
            cmbFileType.Items.Clear();
            foreach (BackupParam.FileType t in Enum.GetValues(typeof(BackupParam.FileType)))
            {
                if (!enable && IsExcel(t))
                {
                    continue;
                }
                cmbFileType.Items.Add(t);
            }
            cmbFileType.SelectedItem = selected;
            if (cmbFileType.SelectedItem == null && cmbFileType.Items.Count > 0)
            {
                cmbFileType.SelectedIndex = 0;
            }
        }

        static bool IsExcel(BackupParam.FileType t)
        {
            // Four enum members count as Excel types, and all of them are dropped together.
            return t == BackupParam.FileType.Xls || t == BackupParam.FileType.excel || t == BackupParam.FileType.Excel || t == BackupParam.FileType.EXCEL;
        }

        /// <summary>
        /// 检查并写回参数. 定时/空闲备份要有大于0的分钟数; 选了备份方式就要有备份目录;
        /// 自定义文件名方式要填文件名. 不通过时提示并返回 false, 参数不变
        /// </summary>
        public bool OnApply()
        {
            // The mode flags are rebuilt from scratch, so an unchecked box clears its bit.
            BackupParam.BackupType t = BackupParam.BackupType.None;
            if (ckbAutoExecute.Checked) t |= BackupParam.BackupType.AutoExecute;
            if (ckbOnTime.Checked) t |= BackupParam.BackupType.OnTime;
            if (ckbFree.Checked) t |= BackupParam.BackupType.Free;

            // Starts from the stored values, so a mode that is not checked keeps its old minutes.
            // For example, with OnTime unchecked and "abc" in its box the old interval is kept,
            // while with OnTime checked "0" or "abc" is rejected.
            int onTime = _backupParam.OnTimeInterval;
            int free = _backupParam.FreeTime;
            if (ckbOnTime.Checked && (!int.TryParse(txtOnTimeInterval.Text, out onTime) || onTime <= 0))
            {
                return Reject(txtOnTimeInterval, "定时备份间隔");
            }
            if (ckbFree.Checked && (!int.TryParse(txtFreeTime.Text, out free) || free <= 0))
            {
                return Reject(txtFreeTime, "空闲时间");
            }
            // The directory is trimmed, so blanks count as empty; an empty directory is allowed
            // only when no mode is chosen.
            string dir = txtBackupDir.Text.Trim();
            if (t != BackupParam.BackupType.None && dir.Length == 0)
            {
                return Reject(txtBackupDir, "备份目录");
            }
            // With nothing selected, the stored name type is used.
            BackupParam.FileNameType nameType = cmbFileNameType.SelectedItem is BackupParam.FileNameType
                ? (BackupParam.FileNameType)cmbFileNameType.SelectedItem : _backupParam.FileNameTypee;
            // Two enum members both mean a custom file name, and either one needs a non-blank
            // name.
            if ((nameType == BackupParam.FileNameType.Custom || nameType == BackupParam.FileNameType.自定义文件名)
                && string.IsNullOrWhiteSpace(txtCustomFileName.Text))
            {
                return Reject(txtCustomFileName, "自定义文件名");
            }

            // Nothing is written until every check has passed, so a rejected apply leaves the
            // parameter unchanged.
            _backupParam.BackupTypee = t;
            _backupParam.OnTimeInterval = onTime;
            _backupParam.FreeTime = free;
            _backupParam.BackupDir = dir;
            // The stored file type is kept when the combo box has no selection.
            if (cmbFileType.SelectedItem is BackupParam.FileType)
            {
                _backupParam.FileTypee = (BackupParam.FileType)cmbFileType.SelectedItem;
            }
            _backupParam.FileNameTypee = nameType;
            _backupParam.CustomFileName = txtCustomFileName.Text.Trim();
            _backupParam.AddTimeWhenRepeat = ckbAddTimeWhenRepeat.Checked;
            _backupParam.CreateDirByDate = ckbCreateDirByDate.Checked;
            _backupParam.CreateDirByRemark = ckbCreateDirByRemark.Checked;
            _backupParam.ExportAux = ckbExportAux.Checked;
            _backupParam.ExportMainAuxMerge = ckbExportMainAuxMerge.Checked;
            _backupParam.Is9s = _is9s;
            // For a task being started, the creation time is set to now and the last backup time
            // to MinValue.
            if (IsStartTest)
            {
                _backupParam.CreateTime = DateTime.Now;
                _backupParam.LastBackupTime = DateTime.MinValue;
            }
            return true;
        }

        bool Reject(Control c, string name)
        {
            // The shared format-error message gets the field's name, and focus moves to that
            // field.
            MessageBox.Show(string.Format(Common.Resource.Resource1.ParamFormatErr, name));
            c.Focus();
            return false;
        }

        void btnBackupDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The dialog opens at the typed folder only if it exists.
                if (Directory.Exists(txtBackupDir.Text))
                {
                    dlg.SelectedPath = txtBackupDir.Text;
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txtBackupDir.Text = dlg.SelectedPath;
                }
            }
        }

        #region 布局: 一行一项

        CheckBox AddCheck(string text)
        {
            CheckBox ckb = new CheckBox();
            ckb.AutoSize = true;
            ckb.Text = text;
            // The 2-pixel offset lines the check box up with the text boxes on the other rows.
            ckb.Location = new Point(20, _nextY + 2);
            NextRow(ckb);
            return ckb;
        }

        TextBox AddText(string label, int width)
        {
            TextBox txt = new TextBox();
            // Inputs sit at x 170 and their labels at x 20 on the same row.
            txt.Location = new Point(170, _nextY);
            txt.Size = new Size(width, 23);
            NextRow(NewLabel(label), txt);
            return txt;
        }

        ComboBox AddCombo(string label, Type enumType)
        {
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Location = new Point(170, _nextY);
            cmb.Size = new Size(200, 23);
            foreach (object v in Enum.GetValues(enumType))
            {
                cmb.Items.Add(v);
            }
            NextRow(NewLabel(label), cmb);
            return cmb;
        }

        Label NewLabel(string text)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Text = text;
            lbl.Location = new Point(20, _nextY + 4);
            return lbl;
        }

        /// <summary>
        /// Worked example: the first row sits at y 8, after which _nextY is 36 and the client
        /// height is 40.
        /// </summary>
        void NextRow(params Control[] ctrls)
        {
            Controls.AddRange(ctrls);
            _nextY += 28;
            ClientSize = new Size(520, _nextY + 4);
        }

        #endregion
    }
}
