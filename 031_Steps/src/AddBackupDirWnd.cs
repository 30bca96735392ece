/*
 * Edits a list of backup folders shown as grid rows, each with a file type and, for CSV or EXCEL,
 * a report-settings button; the last row is kept blank for new input. Load reads saved folders and
 * types from numbered keys in BTS.ini, builds the rows and snapshots the caller's
 * BackupParam.BackupFileInfos. While AutoBackupMoreFile is on, report-settings clicks create or
 * edit entries in that list, whose index is meant to match the grid row. OK validates the rows,
 * brings the list in line with the grid and writes folders and types back to BTS.ini; any other
 * close restores the snapshot.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Resources = Common.Resource.Resource;

namespace Steps
{
    public partial class AddBackupDirWnd : Form
    {
        /// <summary>
        /// Folder paths from the grid, each followed by ';', built by SaveValues on OK; rows C:\a
        /// and D:\b give "C:\a;D:\b;".
        /// </summary>
        private string _strBackupDir = string.Empty;

        /// <summary>
        /// File-type cell texts joined with ';' in row order by SaveValues.
        /// </summary>
        private string _strBackupFile = string.Empty;

        /// <summary>
        /// When false, Load hides OK and Cancel, makes the grid read-only and leaves the dropdown
        /// lists unfilled; the add and delete menu items also do nothing.
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// The caller's object; Load and the click handlers change its BackupFileInfos list in
        /// place, so the caller sees the result on the same object.
        /// </summary>
        private BackupParam _backupParam;

        /// <summary>
        /// The per-folder entries as they stood when the dialog loaded; a close without OK puts
        /// them back.
        /// </summary>
        private List<BackupFileInfo> _loadedBackupFileInfos;

        /// <summary>
        /// Needed before OK or a report-settings click, which read sysSet.AutoBackupMoreFile, and
        /// before an export dialog opens, which reads sysSet.StartModee.
        /// </summary>
        private SysConfigParam _sysConfig;

        /// <summary>
        /// Passed through to every export dialog opened here as its Is9s.
        /// </summary>
        public bool _is9s;

        /// <summary>
        /// Stays false while Load fills the cells, so CellValueChanged ignores those programmatic
        /// changes until loading has finished.
        /// </summary>
        private bool _isPageLoaded;

        /// <summary>
        /// Set by btnOK_Click just before it closes the form; FormClosing reads it to decide
        /// whether the loaded list is restored.
        /// </summary>
        private bool _btnOkClick;

        /// <summary>
        /// Marks that "..." was just chosen in the path dropdown; see ComboBox_SelectedIndexChanged
        /// for how it is cleared.
        /// </summary>
        private bool _setPath = false;

        /// <summary>
        /// Last path moved to the top of the dropdown by ComboBox_SelectedIndexChanged, kept so a
        /// later event for the same item only clears state.
        /// </summary>
        private string selectedItem = string.Empty;

        public string strBackupDir
        {
            get
            {
                return this._strBackupDir;
            }
            set
            {
                this._strBackupDir = value;
            }
        }

        public string strBackupFile
        {
            get
            {
                return this._strBackupFile;
            }
            set
            {
                this._strBackupFile = value;
            }
        }

        /// <summary>
        /// Load reads the backing field once to set up the buttons and grid; the add and delete
        /// menu items read this property each time they run.
        /// </summary>
        public bool EnableEdit
        {
            get
            {
                return this._enableEdit;
            }
            set
            {
                this._enableEdit = value;
            }
        }

        /// <summary>
        /// Must be non-null before Load runs, since Load reads its BackupFileInfos and creates an
        /// empty list when that is null.
        /// </summary>
        public BackupParam BackupParam
        {
            get
            {
                return this._backupParam;
            }
            set
            {
                this._backupParam = value;
            }
        }

        public SysConfigParam SysConfigParam
        {
            get
            {
                return this._sysConfig;
            }
            set
            {
                this._sysConfig = value;
            }
        }

        public AddBackupDirWnd()
        {
            this.InitializeComponent();
            base.Icon = ProgramImage.Icon;

            // Replaces the designer texts with the current resource strings; the open-folder menu
            // item and the # header keep their designer text.
            this.RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resources.backupPath + Resources.set;
            btnOK.Text = Resources.ok;
            btnCancel.Text = Resources.cancel;
            this.ToolStripMenuItemAdd.Text = Resources.add;
            this.ToolStripMenuItemDelete.Text = Resources.delete;

            this.colBackupDir.HeaderText = Resources.backupPath;
            this.colFileTypee.HeaderText = Resources.fileTypee;
            this.colExcelSet.HeaderText = Resources.reportSet;
        }

        /// <summary>
        /// Checks every row except the last, which is the blank input row kept by AddWhiteRow, and
        /// stops at the first bad row, naming it 1-based, so a missing path in the third row
        /// reports 3.
        /// </summary>
        private bool ValidateBackupTable(DataGridView dataGridView)
        {
            for (int row = 0; row < dataGridView.Rows.Count - 1; row++)
            {
                DataGridViewRow gridRow = dataGridView.Rows[row];
                string path = gridRow.Cells["colBackupDir"].Value?.ToString() ?? string.Empty;
                string file = gridRow.Cells["colFileTypee"].Value?.ToString() ?? string.Empty;

                // A path still showing "..." counts as empty, since that dropdown item only opens
                // the folder picker and is not a folder.
                if (string.IsNullOrWhiteSpace(path) || path == "...")
                {
                    MessageBox.Show(string.Format(Resource1.BackupPathEmpty, row+1), Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(file))
                {
                    MessageBox.Show(string.Format(Resource1.BackupFileEmpty, row+1), Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Used on OK when the list is empty: appends one entry per grid row except the blank last
        /// row, setting only Path, FileType and Default.
        /// </summary>
        private void InitBackupFileInfos()
        {
            for (int i = 0; i < dataGridViewBackupDirSet.Rows.Count - 1; i++)
            {
                DataGridViewRow row = dataGridViewBackupDirSet.Rows[i];
                string path = row.Cells[colBackupDir.Index].Value?.ToString() ?? string.Empty;
                // A type cell that is empty or not an enum name, such as the localized default
                // item, falls back to the parameter-level FileTypee; Default records whether that
                // item was chosen.
                BackupParam.FileType fileType = Enum.TryParse(row.Cells[colFileTypee.Index].Value?.ToString(), out BackupParam.FileType parsedFileType) ? parsedFileType : _backupParam.FileTypee;
                bool defaultValue = row.Cells[colFileTypee.Index].Value?.ToString() == Resources.Default;

                _backupParam.BackupFileInfos.Add(new BackupFileInfo
                {
                    Path = path,
                    FileType = fileType,
                    Default = defaultValue
                });
            }
        }

        /// <summary>
        /// When the list has one entry per filled row, rewrites Path, FileType and Default in place
        /// and keeps each entry's report settings; otherwise appends entries only for rows past the
        /// end of the list. Example: 3 entries and 5 rows (4 filled plus the blank one) add one
        /// entry, for row 3.
        /// </summary>
        private void UpdateBackupFileInfos()
        {
            if (dataGridViewBackupDirSet.Rows.Count - 1 == _backupParam.BackupFileInfos.Count)
            {
                for (int i = 0; i < dataGridViewBackupDirSet.Rows.Count - 1; i++)
                {
                    DataGridViewRow row = dataGridViewBackupDirSet.Rows[i];
                    string path = row.Cells[colBackupDir.Index].Value?.ToString() ?? string.Empty;
                    BackupParam.FileType fileType = Enum.TryParse(row.Cells[colFileTypee.Index].Value?.ToString(), out BackupParam.FileType parsedFileType) ? parsedFileType : _backupParam.FileTypee;
                    bool defaultValue = row.Cells[colFileTypee.Index].Value?.ToString() == Resources.Default;

                    // Stops at the first row without a path, leaving that entry and all later ones
                    // as they were.
                    if (string.IsNullOrWhiteSpace(path))
                        break;

                    _backupParam.BackupFileInfos[i].Path = path;
                    _backupParam.BackupFileInfos[i].FileType = fileType;
                    _backupParam.BackupFileInfos[i].Default = defaultValue;
                }
            }
            else
            {
                // If the list already has as many entries as non-blank rows or more, this loop
                // runs zero times and nothing is added.
                for (int i = _backupParam.BackupFileInfos.Count; i < dataGridViewBackupDirSet.Rows.Count - 1; i++)
                {
                    DataGridViewRow row = dataGridViewBackupDirSet.Rows[i];
                    string path = row.Cells[colBackupDir.Index].Value?.ToString() ?? string.Empty;
                    BackupParam.FileType fileType = Enum.TryParse(row.Cells[colFileTypee.Index].Value?.ToString(), out BackupParam.FileType parsedFileType) ? parsedFileType : _backupParam.FileTypee;

                    if (string.IsNullOrWhiteSpace(path))
                        break;

                    _backupParam.BackupFileInfos.Add(new BackupFileInfo
                    {
                        Path = path,
                        FileType = fileType,
                        Default = row.Cells[colFileTypee.Index].Value?.ToString() == Resources.Default
                    });
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.ValidateBackupTable(this.dataGridViewBackupDirSet))
                    return;

                // The per-folder list is only kept in step with the grid while AutoBackupMoreFile
                // is on; with it off, only the INI keys and result strings are written.
                if (_backupParam.BackupFileInfos.Count == 0 && this.SysConfigParam.sysSet.AutoBackupMoreFile)
                {
                    InitBackupFileInfos();
                }
                else if (this.SysConfigParam.sysSet.AutoBackupMoreFile)
                {
                    UpdateBackupFileInfos();
                }

                SaveValues();

                // Set before Close so that FormClosing keeps the edited list instead of restoring
                // the snapshot taken at load.
                this._btnOkClick = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // _btnOkClick is still false here, so if the form closes through this result
                // FormClosing restores the loaded list.
                this.DialogResult = DialogResult.Cancel;
                LogFile.LogErr("btnOK_Click Exception: " + ex.ToString());
                MessageBox.Show(ex.Message, Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Collects every non-null path and type cell in row order, including the last row if its
        /// cells hold a value; both lists are built independently, so their positions only match
        /// when each row has both values.
        /// </summary>
        private void SaveValues()
        {
            this._strBackupDir = string.Empty;
            List<string> listDir = new List<string>();
            List<string> listFileType = new List<string>();
            foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.Rows)
            {
                if (row.Cells[colBackupDir.Index].Value != null)
                {
                    string strDir = row.Cells[this.colBackupDir.Index].Value.ToString();
                    listDir.Add(strDir);
                }
                if (row.Cells[colFileTypee.Index].Value != null)
                {
                    string strFileType = row.Cells[this.colFileTypee.Index].Value.ToString();
                    listFileType.Add(strFileType);
                }
            }
            // All ten keys in both sections are blanked before writing, so a shorter list leaves
            // no old keys behind; two folders write HistoryBackupDir1 and 2 and leave 3 to 10
            // empty.
            for (int i = 1; i <= 10; i++)
            {
                IniFile.WriteDocuments("BTS.ini", "Backup", string.Format("HistoryBackupDir{0}", i), "");
                IniFile.WriteDocuments("BTS.ini", "FileType", string.Format("FileType{0}", i), "");
            }
            // Only the first ten values reach the INI file, while the result strings built below
            // contain every collected value.
            for (int j = 0; j < Math.Min(10, listDir.Count); j++)
            {
                IniFile.WriteDocuments("BTS.ini", "Backup", string.Format("HistoryBackupDir{0}", j + 1), listDir[j]);
            }
            for (int k = 0; k < Math.Min(10, listFileType.Count); k++)
            {
                IniFile.WriteDocuments("BTS.ini", "FileType", string.Format("FileType{0}", k + 1), listFileType[k]);
            }
            foreach (string strPath in listDir)
            {
                this._strBackupDir = string.Concat(this._strBackupDir, strPath, ";");
            }
            foreach (string strType in listFileType)
            {
                this._strBackupFile = string.Concat(this._strBackupFile, strType, ";");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Closing without OK, including Cancel and the title-bar close, puts back the list as it
        /// was loaded. This drops entries added by report-settings clicks during this session.
        /// </summary>
        private void AddBackupDirWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._backupParam.BackupFileInfos != null && !this._btnOkClick)
            {
                this._backupParam.BackupFileInfos = this._loadedBackupFileInfos ?? new List<BackupFileInfo>();
            }
        }

        /// <summary>
        /// Builds the path dropdown with "..." first as the picker trigger, then up to ten recent
        /// folders from LatestBackupDir1..10; selectpath and ComboBox_SelectedIndexChanged rely on
        /// "..." at index 0 and recent folders from index 1.
        /// </summary>
        private void InitcolBackupDir()
        {
            DataGridViewComboBoxExColumn dataGridView = this.dataGridViewBackupDirSet.Columns[colBackupDir.Index] as DataGridViewComboBoxExColumn;
            dataGridView.Items.Add("...");
            string str = IniFile.ReadDocuments("BTS.ini", "Backup", "ListBackupDir", "", 1024);
            for (int i = 0; i < 10; i++)
            {
                string strLatestDir = IniFile.ReadDocuments("BTS.ini", "Backup", string.Format("LatestBackupDir{0}", i + 1), "", 1024);
                if (!string.IsNullOrWhiteSpace(strLatestDir))
                {
                    dataGridView.Items.Add(strLatestDir);
                }
            }
            // Only when ListBackupDir is empty are the non-blank dir1..5 and then remote1..5
            // values appended after the recent folders.
            if (string.IsNullOrWhiteSpace(str))
            {
                List<string> strs = new List<string>();
                List<string> strsRemote = new List<string>();
                for (int j = 0; j < 5; j++)
                {
                    string strValue = IniFile.ReadDocuments("BTS.ini", "Backup", string.Format("dir{0}", j + 1), "", 1024);
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        strs.Add(strValue);
                    }
                    strValue = IniFile.ReadDocuments("BTS.ini", "Backup", string.Format("remote{0}", j + 1), "", 1024);
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        strsRemote.Add(strValue);
                    }
                }
                this.strBackupDir.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string strDir in strs)
                {
                    dataGridView.Items.Add(strDir);
                }
                foreach (string strRemote in strsRemote)
                {
                    dataGridView.Items.Add(strRemote);
                }
            }
        }

        /// <summary>
        /// Order matters: LoadBackupDir creates the rows that LoadBackupFileType fills by index,
        /// AddWhiteRow then appends the blank input row, and only after that are report buttons,
        /// the snapshot and the path split set up; _isPageLoaded goes true last.
        /// </summary>
        private void AddBackupDirWnd_Load(object sender, EventArgs e)
        {
            try
            {
                if (this._enableEdit)
                {
                    // The first type item is the localized default; cells store the chosen text,
                    // and later code compares it with "CSV" and "EXCEL" literally.
                    this.colFileTypee.Items.AddRange(new object[] { Resources.Default, "NDA", "CSV", "EXCEL"});
                    btnOK.Visible = true;
                    btnCancel.Visible = true;
                    dataGridViewBackupDirSet.Enabled = true;
                    InitcolBackupDir();
                }
                else
                {
                    btnOK.Visible = false;
                    btnCancel.Visible = false;
                    this.dataGridViewBackupDirSet.ReadOnly = true;
                }
                LoadBackupDir();
                LoadBackupFileType();
                AddWhiteRow();
                // Gives CSV and EXCEL rows a report-settings button and every other row an empty
                // read-only text cell; ReportSetButtonVisible repeats this after later changes.
                foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.Rows)
                {
                    DataGridViewCell cell = row.Cells[colFileTypee.Index];
                    if (cell != null)
                    {
                        string str = cell.Value?.ToString();
                        if (str == "CSV" || str == "EXCEL")
                        {
                            DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                            buttonCell.Value = Resources.reportSet;
                            buttonCell.ToolTipText = "如果未点击此按钮，默认全局设置";
                            row.Cells[colExcelSet.Index] = buttonCell;
                            row.Cells[colExcelSet.Index].ReadOnly = false;
                        }
                        else
                        {
                            DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
                            textCell.Value = "";
                            row.Cells[this.colExcelSet.Index] = textCell;
                            row.Cells[this.colExcelSet.Index].ReadOnly = true;
                        }
                    }
                }

                if(this._backupParam.BackupFileInfos == null)
                {
                    this._backupParam.BackupFileInfos = new List<BackupFileInfo>();
                }
                // Copies the list, not its entries: the snapshot holds the same BackupFileInfo
                // objects, so a restore brings back which entries exist and their order.
                this._loadedBackupFileInfos = new List<BackupFileInfo>(this._backupParam.BackupFileInfos);
                if (this._backupParam.BackupFileInfos.Count > 0)
                {
                    // Splits the first NDA entry whose Path holds several ';'-separated folders
                    // into one entry per folder, after the snapshot was taken.
                    this.DividePath(BackupParam.FileType.NDA);
                }

                // 如果有路径，就让格子可选择
                foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.Rows)
                {
                    // The type cell is unlocked only once a path exists; LockFileTypeForEmptyPath
                    // and CellValueChanged keep this rule for rows added later.
                    DataGridViewCell cell = row.Cells[this.colBackupDir.Index];
                    DataGridViewCell cell1 = row.Cells[this.colFileTypee.Index];
                    if (cell != null && cell.Value != null && !string.IsNullOrWhiteSpace(cell.Value.ToString()))
                    {
                        cell1.ReadOnly = false;
                    }
                }

                this._isPageLoaded = true;
            }
            catch (Exception ex)
            {
                // Load errors are only logged; the form opens with whatever rows were built, and
                // _isPageLoaded stays false, so CellValueChanged keeps ignoring edits.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Keeps one blank row at the end by adding a row only when the last row already has a
        /// path; most methods here treat Rows.Count - 1 as the number of filled rows because of it.
        /// </summary>
        private void AddWhiteRow()
        {
            bool lastRowHasPath = !string.IsNullOrWhiteSpace(this.dataGridViewBackupDirSet.Rows[this.dataGridViewBackupDirSet.Rows.Count - 1].Cells[this.colBackupDir.Index].Value?.ToString());
            if (this.dataGridViewBackupDirSet.Rows.Count == 0 | lastRowHasPath)
            {
                this.dataGridViewBackupDirSet.Rows.Add();
                this.UpdateGridViewBackupDirSet();
            }
        }

        /// <summary>
        /// Reads HistoryBackupDir1..10 skipping blanks, so saved rows come back compacted: keys 1
        /// and 3 filled give two rows numbered 1 and 2. A saved value containing ';' becomes
        /// several rows; with nothing saved the grid gets one row numbered 1.
        /// </summary>
        private void LoadBackupDir()
        {
            string str = string.Empty;
            for (int i = 0; i < 10; i++)
            {
                string strHistoryDir = IniFile.ReadDocuments("BTS.ini", "Backup", string.Format("HistoryBackupDir{0}", i + 1), "", 1024);
                if (!string.IsNullOrWhiteSpace(strHistoryDir))
                {
                    str = str + strHistoryDir;
                    str = str + ";";
                }
            }
            if (!string.IsNullOrWhiteSpace(str))
            {
                string[] strArrays = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < strArrays.Count<string>(); j++)
                {
                    if (!string.IsNullOrWhiteSpace(strArrays[j]))
                    {
                        this.dataGridViewBackupDirSet.Rows.Add();
                        this.dataGridViewBackupDirSet.Rows[j].Cells[this.colType.Index].Value = j + 1;
                        this.dataGridViewBackupDirSet.Rows[j].Cells[this.colBackupDir.Index].Value = strArrays[j];
                    }
                }
            }
            else
            {
                dataGridViewBackupDirSet.RowCount = 1;
                dataGridViewBackupDirSet.Rows[0].Cells[colType.Name].Value = 1;
            }
        }

        /// <summary>
        /// Puts FileType1..10, blanks skipped, into the type cells of rows 0, 1, 2 and so on in
        /// order, so it needs LoadBackupDir to have created at least that many rows.
        /// </summary>
        private void LoadBackupFileType()
        {
            string str = string.Empty;
            for (int i = 0; i < 10; i++)
            {
                string strFileType = IniFile.ReadDocuments("BTS.ini", "FileType", string.Format("FileType{0}", i + 1), "", 1024);
                if (!string.IsNullOrWhiteSpace(strFileType))
                {
                    str = str + strFileType;
                    str = str + ";";
                }
            }
            if (!string.IsNullOrWhiteSpace(str))
            {
                string[] strArrays = str.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < strArrays.Count<string>(); j++)
                {
                    if (!string.IsNullOrWhiteSpace(strArrays[j]))
                    {
                        this.dataGridViewBackupDirSet.Rows[j].Cells[this.colType.Index].Value = j + 1;
                        this.dataGridViewBackupDirSet.Rows[j].Cells[this.colFileTypee.Index].Value = strArrays[j];
                    }
                }
            }
            else
            {
                dataGridViewBackupDirSet.RowCount = 1;
                dataGridViewBackupDirSet.Rows[0].Cells[colType.Name].Value = 1;
            }
        }

        /// <summary>
        /// Handles only the first matching entry, then returns. That entry is replaced at its own
        /// index by one entry per piece, copying its type, export options, Default flag and a clone
        /// of its custom report. Example: entry 2 with "C:\a; D:\b" becomes entry 2 "C:\a" and
        /// entry 3 "D:\b", and later entries move up by one. A trailing ';' yields an entry with an
        /// empty Path.
        /// </summary>
        private void DividePath(BackupParam.FileType fileType)
        {
            for (int i = 0; i < this._backupParam.BackupFileInfos.Count; i++)
            {
                BackupFileInfo backupFileInfo = this._backupParam.BackupFileInfos[i];
                if (backupFileInfo.FileType == fileType && backupFileInfo.Path.Contains(";"))
                {
                    string[] strArrays = backupFileInfo.Path.Split(new char[] { ';' });
                    this._backupParam.BackupFileInfos.RemoveAt(i);
                    string[] strArrays1 = strArrays;
                    for (int j = 0; j < (int)strArrays1.Length; j++)
                    {
                        string str = strArrays1[j];
                        this._backupParam.BackupFileInfos.Insert(i, new BackupFileInfo()
                        {
                            Path = str.Trim(),
                            FileType = backupFileInfo.FileType,
                            ExportTypee = backupFileInfo.ExportTypee,
                            ExportAux = backupFileInfo.ExportAux,
                            ExportMainAuxMerge = backupFileInfo.ExportMainAuxMerge,
                            CustomReport = backupFileInfo.CustomReport.Clone(),
                            Default = backupFileInfo.Default
                        });
                        // Moves the insert point past the piece just inserted so the pieces keep
                        // their original order.
                        i++;
                    }
                    return;
                }
            }
        }

        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.EnableEdit)
                {
                    return;
                }
                // Removes selected rows from the highest index down, so each removal leaves the
                // indexes of rows still to be removed unchanged.
                foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.SelectedRows.Cast<DataGridViewRow>().OrderByDescending<DataGridViewRow, int>((DataGridViewRow r) => r.Index).ToList<DataGridViewRow>())
                {
                    int index = row.Index;
                    // Only the blank last row is refused, and only when both its path and its type
                    // are empty.
                    if (index == this.dataGridViewBackupDirSet.Rows.Count - 1 && string.IsNullOrWhiteSpace(row.Cells[colBackupDir.Index].Value?.ToString()) && string.IsNullOrWhiteSpace(row.Cells[colFileTypee.Index].Value?.ToString()))
                    {
                        MessageBox.Show(Resource.CanNotDeleteLastWhiteRow, Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        this.dataGridViewBackupDirSet.Rows.RemoveAt(index);
                        // Removes the entry at the same index so the list stays aligned with the
                        // rows; rows past the end of the list have no entry to remove.
                        if (index <= this._backupParam.BackupFileInfos.Count - 1 && this._backupParam.BackupFileInfos.Count != 0)
                        {
                            this._backupParam.BackupFileInfos.RemoveAt(index);
                        }
                    }
                }
                // Renumbers the # column once, after all removals.
                this.UpdateGridViewBackupDirSet();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (EnableEdit)
                {
                    // Appends after the existing blank row, then renumbers all rows and locks the
                    // type cell of every row without a path.
                    this.dataGridViewBackupDirSet.Rows.Add();
                    this.UpdateGridViewBackupDirSet();
                    this.LockFileTypeForEmptyPath();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the 1-based row index into the # column of each row, so the numbers stay
        /// consecutive after adds and deletes.
        /// </summary>
        private void UpdateGridViewBackupDirSet()
        {
            foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.Rows)
            {
                row.Cells[this.colType.Index].Value = row.Index + 1;
            }
            this.dataGridViewBackupDirSet.Invalidate();
        }

        /// <summary>
        /// Makes the type cell read-only on each row whose path is blank; rows with a path are left
        /// as they are, not unlocked.
        /// </summary>
        private void LockFileTypeForEmptyPath()
        {
            foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.Rows)
            {
                DataGridViewCell cell = row.Cells[this.colBackupDir.Index];
                DataGridViewCell typeCell = row.Cells[this.colFileTypee.Index];
                if (cell != null)
                {
                    string str = cell.Value?.ToString();
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        continue;
                    }
                }
                typeCell.ReadOnly = true;
            }
        }

        /// <summary>
        /// Used when the list is still empty. Creates entries for all rows above the clicked row
        /// with default report settings, then opens the export dialog for the clicked row, then
        /// adds the filled rows below it up to the first row without a path. If the dialog is
        /// cancelled, the clicked row gets an entry with default report settings, so the later
        /// entries stay at the index of their rows.
        /// </summary>
        private void CellClickSave(string fileTypee, DataGridViewCellEventArgs e)
        {
            for (int i = 0; i <= e.RowIndex; i++)
            {
                DataGridViewRow item = this.dataGridViewBackupDirSet.Rows[i];
                if (i < e.RowIndex)
                {
                    this._backupParam.BackupFileInfos.Add(new BackupFileInfo()
                    {
                        Path = item.Cells[this.colBackupDir.Index].Value?.ToString() ?? string.Empty,
                        FileType = (Enum.TryParse<BackupParam.FileType>(item.Cells[this.colFileTypee.Index].Value?.ToString(), out BackupParam.FileType fileType) ? fileType : this._backupParam.FileTypee),
                        Default = (item.Cells[this.colFileTypee.Index].Value?.ToString() == Resources.Default ? true : false)
                    });
                }
                else
                {
                    // The dialog starts from EACHCHANNEL, the parameter-level aux options and a
                    // clone of the parameter-level custom report, so edits in it do not reach
                    // BackupParam's own report.
                    ExportSet exportSet = new ExportSet()
                    {
                        EnableEdit = this._enableEdit,
                        ExportTypee = SystemDA.ExportType.EACHCHANNEL,
                        ExportAux = this._backupParam.ExportAux,
                        ExportMainAuxMerge = this._backupParam.ExportMainAuxMerge,
                        StartMode = this._sysConfig.sysSet.StartModee
                    };
                    if (fileTypee == "CSV")
                    {
                        exportSet.FileType = BackupParam.FileType.CSV;
                    }
                    else
                    {
                        exportSet.FileType = BackupParam.FileType.EXCEL;
                    }
                    exportSet.CustomReport = this._backupParam.CustomReport.Clone();
                    exportSet.Is9s = this._is9s;
                    if (exportSet.ShowDialog() == DialogResult.OK)
                    {
                        this._backupParam.BackupFileInfos.Add(new BackupFileInfo()
                        {
                            Path = item.Cells[this.colBackupDir.Index].Value?.ToString() ?? string.Empty,
                            FileType = (Enum.TryParse<BackupParam.FileType>(item.Cells[this.colFileTypee.Index].Value?.ToString(), out BackupParam.FileType fileType1) ? fileType1 : this._backupParam.FileTypee),
                            ExportTypee = exportSet.ExportTypee,
                            ExportAux = exportSet.ExportAux,
                            ExportMainAuxMerge = exportSet.ExportMainAuxMerge,
                            CustomReport = exportSet.CustomReport.Clone(),
                            Default = (item.Cells[this.colFileTypee.Index].Value?.ToString() == Resources.Default ? true : false)
                        });
                    }
                    else
                    {
                        this._backupParam.BackupFileInfos.Add(new BackupFileInfo()
                        {
                            Path = item.Cells[this.colBackupDir.Index].Value?.ToString() ?? string.Empty,
                            FileType = (Enum.TryParse<BackupParam.FileType>(item.Cells[this.colFileTypee.Index].Value?.ToString(), out BackupParam.FileType fileType3) ? fileType3 : this._backupParam.FileTypee),
                            Default = (item.Cells[this.colFileTypee.Index].Value?.ToString() == Resources.Default ? true : false)
                        });
                    }
                }
            }
            // Example: rows 0 to 3 filled and row 4 blank, clicking row 2 gives entries 0 and 1
            // from the first loop, entry 2 from the dialog and entry 3 here, four entries for four
            // filled rows.
            for (int j = e.RowIndex + 1; j < this.dataGridViewBackupDirSet.Rows.Count - 1; j++)
            {
                DataGridViewRow item = this.dataGridViewBackupDirSet.Rows[j];
                string path = item.Cells[this.colBackupDir.Index].Value?.ToString() ?? string.Empty;
                if (string.IsNullOrWhiteSpace(path))
                {
                    break;
                }

                this._backupParam.BackupFileInfos.Add(new BackupFileInfo()
                {
                    Path = path,
                    FileType = (Enum.TryParse<BackupParam.FileType>(item.Cells[this.colFileTypee.Index].Value?.ToString(), out BackupParam.FileType fileType2) ? fileType2 : this._backupParam.FileTypee),
                    Default = (item.Cells[this.colFileTypee.Index].Value?.ToString() == Resources.Default ? true : false)
                });
            }
        }

        /// <summary>
        /// Opens the export dialog for the entry at index and writes its results back into that
        /// entry only on OK. An entry whose CustomReport is null or has no channels starts the
        /// dialog from the parameter-level aux options and report; otherwise from the entry's own
        /// values.
        /// </summary>
        private void ExportSet(string fileTypee, DataGridViewCellEventArgs e, int index)
        {
            ExportSet exportSetWnd = new ExportSet();
            exportSetWnd.EnableEdit = _enableEdit;
            // An entry holding ALL opens the dialog with EACHCHANNEL instead.
            if (this._backupParam.BackupFileInfos[index].ExportTypee != SystemDA.ExportType.ALL)
            {
                exportSetWnd.ExportTypee = this._backupParam.BackupFileInfos[index].ExportTypee;
            }
            else
            {
                exportSetWnd.ExportTypee = SystemDA.ExportType.EACHCHANNEL;
            }
            if (this._backupParam.BackupFileInfos[index].CustomReport == null || this._backupParam.BackupFileInfos[index].CustomReport.ListChlInfo.Count == 0)
            {
                exportSetWnd.ExportAux = this._backupParam.ExportAux;
                exportSetWnd.ExportMainAuxMerge = this._backupParam.ExportMainAuxMerge;
            }
            else
            {
                exportSetWnd.ExportAux = this._backupParam.BackupFileInfos[index].ExportAux;
                exportSetWnd.ExportMainAuxMerge = this._backupParam.BackupFileInfos[index].ExportMainAuxMerge;
            }
            exportSetWnd.StartMode = this._sysConfig.sysSet.StartModee;
            if (fileTypee == "CSV")
            {
                exportSetWnd.FileType = BackupParam.FileType.CSV;
            }
            else
            {
                exportSetWnd.FileType = BackupParam.FileType.EXCEL;
            }
            if (this._backupParam.BackupFileInfos[index].CustomReport == null || this._backupParam.BackupFileInfos[index].CustomReport.ListChlInfo.Count == 0)
            {
                exportSetWnd.CustomReport = this._backupParam.CustomReport.Clone();
            }
            else
            {
                exportSetWnd.CustomReport = this._backupParam.BackupFileInfos[index].CustomReport.Clone();
            }
            exportSetWnd.Is9s = this._is9s;
            if (exportSetWnd.ShowDialog() == DialogResult.OK)
            {
                this._backupParam.BackupFileInfos[index].ExportTypee = exportSetWnd.ExportTypee;
                this._backupParam.BackupFileInfos[index].ExportAux = exportSetWnd.ExportAux;
                this._backupParam.BackupFileInfos[index].ExportMainAuxMerge = exportSetWnd.ExportMainAuxMerge;
                // Stores a clone so the entry does not share its report object with the dialog.
                this._backupParam.BackupFileInfos[index].CustomReport = exportSetWnd.CustomReport.Clone();
            }
        }

        private void CellClickUpdate(string fileTypee, DataGridViewCellEventArgs e)
        {
            // The list has one entry per filled row, or the clicked row already has its entry, so
            // that entry is edited directly.
            if (this._backupParam.BackupFileInfos.Count == this.dataGridViewBackupDirSet.Rows.Count - 1 || (this._backupParam.BackupFileInfos.Count < this.dataGridViewBackupDirSet.Rows.Count - 1 && e.RowIndex < this._backupParam.BackupFileInfos.Count))
            {
                this.ExportSet(fileTypee, e, e.RowIndex);
                return;
            }
            // When the clicked row has no entry yet, the missing filled rows are appended first,
            // and exportIndex picks the entry to edit. A row without a path sets exportIndex to the clicked row
            // minus one. An exportIndex still at 0 becomes the clicked row.
            if (this._backupParam.BackupFileInfos.Count < this.dataGridViewBackupDirSet.Rows.Count - 1 && e.RowIndex >= this._backupParam.BackupFileInfos.Count)
            {
                // Example: 2 entries, rows 0 to 3 filled and row 4 blank, clicking row 3 appends
                // entries for rows 2 and 3, sets exportIndex to 3 at the first appended row, and
                // edits entry 3.
                int exportIndex = 0;
                for (int i = this._backupParam.BackupFileInfos.Count; i < this.dataGridViewBackupDirSet.Rows.Count - 1; i++)
                {
                    DataGridViewRow row = this.dataGridViewBackupDirSet.Rows[i];
                    string path = row.Cells[this.colBackupDir.Index].Value?.ToString() ?? string.Empty;
                    BackupParam.FileType fileType = (Enum.TryParse<BackupParam.FileType>(row.Cells[this.colFileTypee.Index].Value?.ToString(), out BackupParam.FileType parsedFileType) ? parsedFileType : this._backupParam.FileTypee);
                    bool defaultValue = row.Cells[this.colFileTypee.Index].Value?.ToString() == Resources.Default ? true : false;

                    if (string.IsNullOrWhiteSpace(path))
                    {
                        exportIndex = e.RowIndex - 1;
                    }
                    else
                    {
                        if (exportIndex == 0)
                        {
                            exportIndex = e.RowIndex;
                        }
                        this._backupParam.BackupFileInfos.Add(new BackupFileInfo()
                        {
                            Path = path,
                            FileType = fileType,
                            Default = defaultValue
                        });
                    }
                }
                this.ExportSet(fileTypee, e, exportIndex);
            }
        }

        private void dataGridViewBackupDirSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The report button acts only for CSV or EXCEL rows while AutoBackupMoreFile is
                // on; whether the list is empty decides between building it and editing it. A
                // negative row index means a header click.
                if (e.ColumnIndex == this.dataGridViewBackupDirSet.Columns["colExcelSet"].Index && e.RowIndex >= 0)
                {
                    string fileTypeValue = this.dataGridViewBackupDirSet.Rows[e.RowIndex].Cells[colFileTypee.Index]?.Value?.ToString();
                    if ((fileTypeValue == "CSV" || fileTypeValue == "EXCEL") && this._backupParam.BackupFileInfos.Count == 0 && this.SysConfigParam.sysSet.AutoBackupMoreFile)
                    {
                        CellClickSave(fileTypeValue, e);
                    }
                    else if (this.SysConfigParam.sysSet.AutoBackupMoreFile && (fileTypeValue == "CSV" || fileTypeValue == "EXCEL") && this._backupParam.BackupFileInfos.Count > 0)
                    {
                        CellClickUpdate(fileTypeValue, e);
                    }
                }
                else if (e.ColumnIndex == this.colBackupDir.Index && e.RowIndex >= 0)
                {
                    // Makes the clicked path cell current and drops its list at once, so a single
                    // click shows the folders instead of first starting the edit.
                    DataGridViewCell cell = this.dataGridViewBackupDirSet.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.dataGridViewBackupDirSet.CurrentCell = cell;

                    this.dataGridViewBackupDirSet.BeginEdit(true);

                    // 获取正在编辑的控件
                    if (this.dataGridViewBackupDirSet.EditingControl is ComboBox comboBox)
                    {
                        comboBox.DroppedDown = true;
                    }
                }
                else if (e.ColumnIndex == colFileTypee.Index && e.RowIndex >= 0)
                {
                    // Same single-click dropdown for the type cell; a read-only type cell does not
                    // enter edit mode, so EditingControl is not a ComboBox and nothing drops down.
                    DataGridViewCell cell = this.dataGridViewBackupDirSet.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    this.dataGridViewBackupDirSet.CurrentCell = cell;
                    this.dataGridViewBackupDirSet.BeginEdit(true);
                    // 获取正在编辑的控件
                    if (this.dataGridViewBackupDirSet.EditingControl is ComboBox comboBox)
                    {
                        comboBox.DroppedDown = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the report column for every row from its type text, so switching a row from CSV
        /// to NDA replaces its button with an empty read-only cell.
        /// </summary>
        private void ReportSetButtonVisible()
        {
            foreach (DataGridViewRow row in this.dataGridViewBackupDirSet.Rows)
            {
                DataGridViewCell cell = row.Cells[this.colFileTypee.Index];
                if (cell != null)
                {
                    string str = cell.Value?.ToString();
                    if (str == "CSV" || str == "EXCEL")
                    {
                        DataGridViewButtonCell buttonCell = new DataGridViewButtonCell();
                        buttonCell.Value = Resources.reportSet;
                        buttonCell.ToolTipText = "如果未点击此按钮，默认全局设置";
                        row.Cells[this.colExcelSet.Index] = buttonCell;
                        row.Cells[this.colExcelSet.Index].ReadOnly = false;
                    }
                    else
                    {
                        DataGridViewTextBoxCell textCell = new DataGridViewTextBoxCell();
                        textCell.Value = "";
                        row.Cells[this.colExcelSet.Index] = textCell;
                        row.Cells[this.colExcelSet.Index].ReadOnly = true;
                    }
                }
            }
        }

        private void dataGridViewBackupDirSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!this._isPageLoaded)
                {
                    return;
                }
                // A path now present unlocks the row's type cell; clearing the path does not lock
                // it again here.
                if (e.ColumnIndex == this.colBackupDir.Index)
                {
                    DataGridViewRow row = this.dataGridViewBackupDirSet.Rows[e.RowIndex];
                    DataGridViewCell cell = row.Cells[this.colFileTypee.Index];
                    if (row.Cells[this.colBackupDir.Index].Value != null && !string.IsNullOrWhiteSpace(row.Cells[this.colBackupDir.Index].Value.ToString()))
                    {
                        cell.ReadOnly = false;
                    }
                }
                // A path entered in the blank last row makes it a filled row, so a new blank row
                // is appended and its type cell locked, keeping the Rows.Count - 1 rule.
                if (e.RowIndex == this.dataGridViewBackupDirSet.Rows.Count - 1)
                {
                    DataGridViewRow row = this.dataGridViewBackupDirSet.Rows[e.RowIndex];
                    if (row.Cells[this.colBackupDir.Index].Value != null && !string.IsNullOrWhiteSpace(row.Cells[this.colBackupDir.Index].Value.ToString()))
                    {
                        this.dataGridViewBackupDirSet.Rows.Add();
                        this.UpdateGridViewBackupDirSet();
                        this.LockFileTypeForEmptyPath();
                    }
                }
                this.ReportSetButtonVisible();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewBackupDirSet_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only path cells get the handler; the type column's editing control is not
                // hooked.
                if (this.dataGridViewBackupDirSet.CurrentCell.ColumnIndex == this.colBackupDir.Index && e.Control is System.Windows.Forms.ComboBox comboBox)
                {
                    // Removing before adding keeps a single subscription when the same editing
                    // control is shown again for another path cell.
                    comboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                    comboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows a folder picker; on OK the folder goes into the current cell and the recent list,
        /// on cancel the cell is cleared and the edit cancelled so "..." does not stay as its
        /// value.
        /// </summary>
        private void selectpath()
        {
            using (CommonOpenFileDialog commonOpenFileDialog = new CommonOpenFileDialog()
            {
                IsFolderPicker = true
            })
            {
                if (commonOpenFileDialog.ShowDialog(this.Handle) == CommonFileDialogResult.Ok)
                {
                    string fileName = commonOpenFileDialog.FileName;

                    if (this.dataGridViewBackupDirSet.CurrentCell.RowIndex >= 0)
                    {
                        DataGridViewComboBoxExColumn dataGridView = this.dataGridViewBackupDirSet.Columns[colBackupDir.Index] as DataGridViewComboBoxExColumn;
                        // With "..." plus ten folders, a new folder replaces the item at index 10
                        // instead of growing the list, and the ten recent keys are blanked before
                        // the rewrite below. Example: "...", A to J and picking K give "...", A to
                        // I, K.
                        if (dataGridView.Items.Count >= 11)
                        {
                            if (!dataGridView.Items.Contains(fileName))
                            {
                                dataGridView.Items.RemoveAt(10);
                            }
                            for (int j = 1; j <= 10; j++)
                            {
                                IniFile.WriteDocuments("BTS.ini", "Backup", string.Format("LatestBackupDir{0}", j), "");
                            }
                        }
                        if (!dataGridView.Items.Contains(fileName))
                        {
                            // The new folder goes to index 10, or to the end when the list is
                            // shorter.
                            dataGridView.Items.Insert(Math.Min(10, dataGridView.Items.Count), fileName);
                        }
                        this.dataGridViewBackupDirSet.CurrentCell.Value = fileName;
                        this.dataGridViewBackupDirSet.RefreshEdit();

                        // Writes the first ten distinct items other than "..." to
                        // LatestBackupDir1..10, so dir and remote items appended at load can be
                        // among them.
                        List<string> strs = new List<string>();
                        foreach (var item in dataGridView.Items)
                        {
                            string str = item.ToString();
                            if (str != "..." && !strs.Contains(str))
                            {
                                strs.Add(str);
                            }
                        }
                        for (int k = 0; k < Math.Min(10, strs.Count); k++)
                        {
                            IniFile.WriteDocuments("BTS.ini", "Backup", string.Format("LatestBackupDir{0}", k + 1), strs[k]);
                        }
                    }
                }
                else
                {
                    this.dataGridViewBackupDirSet.CurrentCell.Value = null;
                    this.dataGridViewBackupDirSet.CancelEdit();
                }
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 仅当选择“...”时触发，其他选项不弹窗 
            ComboBox comboBox = sender as ComboBox;
            // Choosing "..." sets _setPath before opening the picker; the next change that is not
            // "..." only clears _setPath and selectedItem and is otherwise ignored.
            if (comboBox?.SelectedItem?.ToString() == "...")
            {
                this._setPath = true;
                selectpath();
            }
            else if (comboBox?.SelectedItem?.ToString() == selectedItem || this._setPath)
            {
                this._setPath = false;
                this.selectedItem = string.Empty;
            }
            else
            {
                // 下拉框
                DataGridViewComboBoxExColumn dataGridView = this.dataGridViewBackupDirSet.Columns[colBackupDir.Index] as DataGridViewComboBoxExColumn;

                // Only items containing ':' are moved, so drive-letter paths qualify. The chosen
                // item moves to index 1, right after "...", and the recent keys are blanked and
                // rewritten from the new order. Example: "...", A, B, C and choosing C give "...",
                // C, A, B.
                if (comboBox != null && comboBox.SelectedItem != null && comboBox.SelectedItem.ToString().Contains(":"))
                {
                    // Stored before the list is changed, so a following event reporting the same
                    // item falls into the branch above and only clears state.
                    this.selectedItem = comboBox?.SelectedItem?.ToString();

                    if (dataGridView.Items.Contains(this.selectedItem))
                    {
                        dataGridView.Items.Remove(this.selectedItem);
                    }

                    dataGridView.Items.Insert(1, this.selectedItem);

                    for (int j = 1; j <= 10; j++)
                    {
                        IniFile.WriteDocuments("BTS.ini", "Backup", string.Format("LatestBackupDir{0}", j), "");
                    }
                    List<string> strs = new List<string>();
                    foreach (var item in dataGridView.Items)
                    {
                        string str = item.ToString();
                        if (!strs.Contains(str) && str != "...")
                        {
                            strs.Add(str);
                        }
                    }
                    for (int k = 0; k < Math.Min(10, strs.Count); k++)
                    {
                        IniFile.WriteDocuments("BTS.ini", "Backup", string.Format("LatestBackupDir{0}", k + 1), strs[k]);
                    }
                }
            }
        }

        private void dataGridViewBackupDirSet_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView dataGridView = (DataGridView)sender;

                // A press on a header or the empty area below the rows commits the edit in
                // progress, so a chosen value takes effect without moving to another cell.
                if (dataGridView.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                {
                    dataGridView.EndEdit();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void ToolStripMenuItemOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // 检查是否有选中的行
                if (this.dataGridViewBackupDirSet.SelectedRows.Count > 0)
                {
                    // 遍历所有选中的行，打开其对应的文件夹
                    foreach (DataGridViewRow selectedRow in this.dataGridViewBackupDirSet.SelectedRows)
                    {
                        // Each selected row is handled on its own: an existing folder opens in
                        // Explorer, while a blank or missing one shows an error naming it, so the
                        // blank last row gives an error with an empty name.
                        string folderName = selectedRow.Cells[colBackupDir.Index].Value?.ToString();

                        if (!string.IsNullOrWhiteSpace(folderName) && Directory.Exists(folderName))
                        {
                            // 打开文件夹
                            Process.Start("explorer.exe", "\"" + folderName + "\"");
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Resource1.PathNotExistOrInValid, folderName), Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, so rows not yet handled are skipped and one message
                // is shown.
                MessageBox.Show(Resources.OpenFileFail + "：" + ex.Message, Resources.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
