/*
 * Lets the user edit a plain-text step script in a rich text box, convert it into a Step through
 * TxtStepConverter, and hand it back by closing with DialogResult.OK. Both the save and check
 * commands run CheckStep, which resets the text color, paints reported lines red, and shows or
 * closes one shared error window. That window's events come back here to select an error line or
 * to accept the result despite errors. The file menu reads and writes .txt files, and OpenFilePath
 * keeps the current path shown in the window title.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class TxtStepConvertWnd : Form
    {
        /// <summary>
        /// Set only by the save command to whatever CheckStep returned, which may be null. The
        /// ignore handler and callers reading AnalyzedStep after an OK close depend on it.
        /// </summary>
        private Step _step;
        public Step AnalyzedStep { get { return _step; } }
        /// <summary>
        /// Created on the first check that finds errors and recreated if it has been disposed, so
        /// its handlers are attached once per instance.
        /// </summary>
        private TxtStepConvertErrWnd _errWnd;

        private string _openFilePath = string.Empty;
        public string OpenFilePath
        {
            get { return _openFilePath; }
            // An empty or whitespace path leaves the bare title; otherwise the path is appended,
            // e.g. "C:\a.txt" gives title + " | C:\a.txt".
            set
            {
                _openFilePath = value;

                string fileName = string.Empty;
                if (!string.IsNullOrWhiteSpace(_openFilePath))
                    fileName = " | " + _openFilePath;

                this.Text = Resource.scriptStepConvert + fileName;
            }
        }

        public TxtStepConvertWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Overwrites the designer texts, including the title, so no path shows until
            // OpenFilePath is set.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.scriptStepConvert;
            menuItem_save.Text = Resource.save;
            menuItem_check.Text = Resource.Crc;
            menuItem_clear.Text = Resource.Clear;

            menuItem_file.Text = Resource.file;
            menuItem_openFile.Text = Resource.Open;
            menuItem_SaveFile.Text = Resource.save;
            menuItem_saveAsFile.Text = Resource.saveAss;
        }

        private void TxtStepConvertWnd_Load(object sender, EventArgs e)
        {
            txtbox_script.Focus();

            // Makes text typed into the box use the box's own font and color as its insertion
            // format.
            txtbox_script.SelectionFont = txtbox_script.Font;
            txtbox_script.SelectionColor = txtbox_script.ForeColor;
        }

        private void TxtStepConvertWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The error window is a separate window, so it is closed together with this form.
                if (_errWnd != null && !_errWnd.IsDisposed)
                    _errWnd.Close();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void menuItem_save_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckStep returns its step even when errors are found. The form closes with OK
                // only if no error window is visible afterwards; otherwise the error window's
                // ignore event decides.
                Step step = CheckStep(true);
                _step = step;

                if (_errWnd == null || _errWnd.IsDisposed || !_errWnd.Visible)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void menuItem_check_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is discarded: checking only recolors lines and updates the error
                // window, and leaves _step unchanged.
                Step step = CheckStep(false);
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void menuItem_clear_Click(object sender, EventArgs e)
        {
            try { txtbox_script.Clear(); }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void menuItem_file_DropDownOpening(object sender, EventArgs e)
        {
            // Reset to enabled on every opening, because an earlier opening may have disabled it.
            menuItem_SaveFile.Enabled = true;
            menuItem_SaveFile.ToolTipText = null;
            // With no path the item is disabled with a not-opened tip; with a path whose file is
            // gone it is disabled with a not-exist tip.
            if (string.IsNullOrWhiteSpace(_openFilePath))
            {
                menuItem_SaveFile.Enabled = false;
                menuItem_SaveFile.ToolTipText = Resource.fileDonotOpen;
                return;
            }
            else if (!File.Exists(_openFilePath))
            {
                menuItem_SaveFile.Enabled = false;
                menuItem_SaveFile.ToolTipText = Resource.FileNotExist;
            }
        }

        private void menuItem_openFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The folder stored in the ini file is used only if it still exists; opening does
                // not write it back, only the save dialog does.
                string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "TxtStepConvertDir", "", 1024);
                if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                    openFileDialog.InitialDirectory = dir;
                openFileDialog.Filter = "*.txt|*.txt";

                if (openFileDialog.ShowDialog() != DialogResult.OK) return;

                string fileText = File.ReadAllText(openFileDialog.FileName);
                // Replaces the whole content. OpenFilePath is set only after the read succeeds, so
                // a failed read keeps the old path.
                txtbox_script.Clear();
                txtbox_script.AppendText(fileText);

                OpenFilePath = openFileDialog.FileName;
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void menuItem_SaveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // A cancelled dialog counts as success, so no error message appears on cancel.
                if (!SaveFile())
                    MessageBox.Show(Resource.SaveFileFail, Resource.error);
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void menuItem_saveAsFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (!SaveFile(true))
                    MessageBox.Show(Resource.SaveFileFail, Resource.error);
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// 保存文本框内容到文件
        /// </summary>
        /// <param name="bSaveAs">另存为</param>
        /// <returns>操作是否成功</returns>
        private bool SaveFile(bool bSaveAs = false)
        {
            try
            {
                string filePath = _openFilePath;
                // The dialog appears for save-as, or when there is no path, the file is gone, or
                // the extension is not .txt in any letter case; "a.TXT" is written directly,
                // "a.log" asks for a new name.
                if (bSaveAs || string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath)
                    || System.IO.Path.GetExtension(filePath).ToLower() != ".txt")
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    string dir = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "TxtStepConvertDir", "", 1024);
                    if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                        saveFileDialog.InitialDirectory = dir;
                    saveFileDialog.Filter = "*.txt|*.txt";
                    saveFileDialog.Title = Resource.save;
                    // Cancelling returns true, so callers report no failure.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return true;

                    filePath = saveFileDialog.FileName;
                    // Remembers the chosen folder so the next open and save dialogs start there.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir",
                        "TxtStepConvertDir", System.IO.Path.GetDirectoryName(saveFileDialog.FileName));
                }

                // After writing, the written path becomes the current one and the title is
                // updated.
                if (File.Exists(filePath))
                    File.Delete(filePath);
                File.WriteAllText(filePath, txtbox_script.Text);
                OpenFilePath = filePath;

                return true;
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); return false; }
        }

        private void _errWnd_OnIgnore(TxtStepConvertErrWnd.IgnoreEventArgs e)
        {
            // Accepting despite errors needs a step from the save command; without one the user is
            // told and the form stays open.
            if (_step == null)
            {
                MessageBox.Show(Resource.UnResolvedStep, Resource.error);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _errWnd_CellDoubleClick(TxtStepConvertErrWnd.ErrEventArgs e)
        {
            // Error line numbers are 1-based. The view scrolls only when the selected line is
            // off-screen, then focus returns from the error window to the script box.
            bool bResult = SelectLine(e.LineNo);
            if (bResult && !IsTxtboxCurSelectInScreen())
                txtbox_script.ScrollToCaret();

            this.Focus();
            txtbox_script.Focus();
        }

        /// <summary>
        /// 校验文本框内容并转换为工步
        /// </summary>
        private Step CheckStep(bool bSaveConvert)
        {
            bool bContinue;
            Dictionary<int, List<string>> errStepLinesDic;
            // Dictionary keys are treated as 1-based line numbers mapping to their error lists;
            // keys with empty lists are not colored.
            Step step = TxtStepConverter.PriralorTxtToStep(txtbox_script.Lines.ToList(), out bContinue, out errStepLinesDic);

            //恢复文本框文本前景色为默认
            RestoreAllTxtForeground();
            // Restoring first removes red from lines fixed since the last check.
            SetTxtboxErrorColor(errStepLinesDic.Where(p => p.Value.Count > 0).Select(p => p.Key).ToList());

            List<TxtStepConvertErrWnd.ErrItem> errItems = TxtStepConvertErrWnd.GetErrItems(errStepLinesDic);
            if (errItems.Any())
            {
                // The window is reused; handlers are attached only to a new instance so they do
                // not fire twice.
                if (_errWnd == null || _errWnd.IsDisposed)
                {
                    _errWnd = new TxtStepConvertErrWnd();
                    _errWnd.CellDoubleClick += _errWnd_CellDoubleClick;
                    _errWnd.OnIgnore += _errWnd_OnIgnore;
                }
                _errWnd.ShowErr(errItems, this, bSaveConvert);
                return step;
            }
            else
            {
                // When the check is clean, a visible error window from an earlier check is closed.
                if (_errWnd != null && _errWnd.Visible)
                    _errWnd.Close();
            }

            return step;
        }

        private void RestoreAllTxtForeground()
        {
            try
            {
                // The user's selection is saved and restored so that recoloring the whole text
                // does not move the caret.
                var preSelStart = txtbox_script.SelectionStart;
                var preSelLen = txtbox_script.SelectionLength;
                txtbox_script.SelectAll();
                txtbox_script.SelectionColor = txtbox_script.ForeColor;
                txtbox_script.Select(preSelStart, preSelLen);
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void SetTxtboxErrorColor(List<int> errLineNo)
        {
            try
            {
                if (errLineNo == null || !errLineNo.Any())
                    return;

                Color errorColor = Color.Red;

                var preSelStart = txtbox_script.SelectionStart;
                var preSelLen = txtbox_script.SelectionLength;
                // Each error line is selected and colored in turn; afterwards the selection is
                // restored and its color reset, so text typed at the caret is not red.
                foreach (var errLine in errLineNo)
                {
                    SelectLine(errLine);
                    txtbox_script.SelectionColor = errorColor;
                }
                txtbox_script.Select(preSelStart, preSelLen);
                txtbox_script.SelectionColor = txtbox_script.ForeColor;
                if (!IsTxtboxCurSelectInScreen())
                    txtbox_script.ScrollToCaret();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private bool SelectLine(int lineNo)
        {
            int selectedLineIndex = lineNo - 1;
            if (txtbox_script.Lines.Length <= selectedLineIndex || selectedLineIndex < 0)
                return false; //非法

            string line = txtbox_script.Lines[selectedLineIndex];
            int firstCharIndex = txtbox_script.GetFirstCharIndexFromLine(selectedLineIndex);

            int nextLineFirstCharIndex = txtbox_script.GetFirstCharIndexFromLine(selectedLineIndex + 1);
            if (firstCharIndex == -1) return false;

            int length;
            if (nextLineFirstCharIndex == -1)//若已经是最后一行了
                length = txtbox_script.TextLength - firstCharIndex;
            else
                length = nextLineFirstCharIndex - firstCharIndex;

            txtbox_script.Select(firstCharIndex, length);
            return true;
        }

        private bool IsTxtboxCurSelectInScreen()
        {
            // Only the vertical position of the selection start is tested against the client area;
            // horizontal scrolling is ignored.
            Point location = txtbox_script.GetPositionFromCharIndex(txtbox_script.SelectionStart);
            Point tmpScreenPoint = txtbox_script.PointToScreen(location);
            Rectangle screenRectangle = txtbox_script.RectangleToScreen(txtbox_script.ClientRectangle);

            if (tmpScreenPoint.Y >= screenRectangle.Top && tmpScreenPoint.Y <= screenRectangle.Bottom)
            {
                //在可见范围内
                return true;
            }

            return false;
        }

        private void txtbox_script_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // On Ctrl+V the whole text is set back to the box's font and the selection
                // restored. This runs in KeyDown, so it acts on the text present before the paste
                // is inserted.
                if (e.Control && e.KeyCode == Keys.V)//若为Ctrl+v
                {
                    try
                    {
                        var preSelStart = txtbox_script.SelectionStart;
                        var preSelLen = txtbox_script.SelectionLength;
                        txtbox_script.SelectAll();
                        txtbox_script.SelectionFont = txtbox_script.Font;
                        txtbox_script.Select(preSelStart, preSelLen);
                    }
                    catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
    }
}
