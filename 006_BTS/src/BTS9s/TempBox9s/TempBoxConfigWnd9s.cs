/*
 * Edits temperature-box configuration files in a form with three parts: a project-folder file
 * browser docked on the left, a communication-settings panel docked on the right, and an embedded
 * TempBoxConfigTabWnd9s in the centre for the rest of the settings. The configuration being edited
 * lives in _tempBoxConfig. SetTempBoxConfig pushes it into the controls and the embedded panel,
 * and GetTempBoxConfig pulls edits back just before OnSave validates it and writes XML. _isLoading
 * stops change handlers from marking the document dirty while code fills controls, and _isChanged
 * drives the title asterisk and the save prompt in CheckSave, which runs before new, open, file
 * switching and closing. Window size and dock layout are stored through BTSAuto on close and
 * restored in the constructor and in ResetDockItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BTS9;
using Common;
using Newtonsoft.Json;
using Keys = System.Windows.Forms.Keys;

namespace BTS.BTS9s.TempBox9s
{
    public partial class TempBoxConfigWnd9s : CommonCtrl.FormEx
    {
        /// <summary>
        /// The constructor only builds the controls, restores the saved window size and applies
        /// localized texts. The embedded panel, the combo items and the file list are created later
        /// by the Load handler through Init.
        /// </summary>
        public TempBoxConfigWnd9s(Network.Client9 client9)
        {
            // Set before InitializeComponent so that TextChanged or SelectedIndexChanged events
            // raised while the designer code assigns values do not mark the document as changed.
            // The Load handler clears it after Init.
            _isLoading = true;
            //修改窗体图标
            Icon = Common.ProgramImage.Icon;
            Image = Common.ProgramImage.Image;
            MinBox = false;
            InitializeComponent();
            // Must follow InitializeComponent, because it replaces the designer's Size with the
            // saved one or maximizes the window.
            ResetSzie();
            RefreshLanguage();
            //强制控件设置显示
            PictureBox_Set.Visible = true;
            // The client is only stored here. Init hands it to the embedded panel when it creates
            // that panel, and SetClient forwards later replacements.
            _currClient = client9;
        }

        /// <summary>
        /// 通讯
        /// </summary>
        private Network.Client9 _currClient;
        /// <summary>
        /// 通讯
        /// </summary>
        public Network.Client9 CurrClient
        {
            get { return _currClient; }
            // Assigning through this setter only replaces the field. SetClient also passes the new
            // client on to an embedded panel that already exists.
            set { _currClient = value; }
        }

        /// <summary>
        /// 装置类型
        /// </summary>
        private Common.DevType.type _deviceType;
        /// <summary>
        /// 装置类型
        /// </summary>
        public Common.DevType.type DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        private ushort _devID;

        public ushort DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        #region 私有变量
        /// <summary>
        /// 当前文件名
        /// </summary>
        private string _filePath = string.Empty;
        /// <summary>
        /// Names only, not paths, of the .json and .xml files in the selected project folder. The
        /// grid runs in virtual mode and reads these names by row index, so row n shows
        /// _listFile[n], and RowCount has to be reset after every change to the list.
        /// </summary>
        private List<string> _listFile = new List<string>();
        /// <summary>
        /// Full path stored by copy and read by paste. It is not cleared after a paste, so the same
        /// file can be pasted again.
        /// </summary>
        private string _copyFilePath = string.Empty;
        /// <summary>
        /// Replaced as a whole on new, open and file selection. GetTempBoxConfig changes it in
        /// place just before saving.
        /// </summary>
        private TempBoxConfig _tempBoxConfig = new TempBoxConfig();
        /// <summary>
        /// Set by the change handlers only while _isLoading is false. Cleared by SetTempBoxConfig
        /// and by a successful OnSave.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// True from construction until Load finishes, and again for the duration of each
        /// SetTempBoxConfig call.
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// One-shot flag: while it is true, the next SelectionChanged event resets it and returns
        /// without loading a file.
        /// </summary>
        private bool _boolLostFocus = false;

        /// <summary>
        /// Embedded editor form. It is null until Init runs, so every use checks for null first.
        /// </summary>
        private TempBoxConfigTabWnd9s _wnd;

        /// <summary>
        /// Validation error window, reused while it is not disposed. CheckSave closes it when there
        /// are no unsaved changes.
        /// </summary>
        private TempBoxErrWnd9s _errWnd;

        #endregion

        /// <summary>
        /// Finishes setup once the form loads: moves the toolbar, builds the panels through Init,
        /// and only then starts tracking edits.
        /// </summary>
        private void TempBoxConfigWnd9s_Load(object sender, EventArgs e)
        {
            try
            {
                Controls.Remove(bar1);
                bar1.Location = new System.Drawing.Point(3, 20);
                // Adding bar1 to PanleTitle reparents it from panelBottom, where the designer
                // placed it, to the title bar at (3, 20).
                PanleTitle.Controls.Add(bar1);
                Init();
                // Init logs and swallows its own exceptions, so this line is reached even when
                // panel setup fails. The only exception is a failure in the control moves above.
                _isLoading = false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Cancels the close only when CheckSave returns false. That happens when the user chose to
        /// save and the save failed, failed validation or had its dialog cancelled. Answering No
        /// discards the edits and lets the form close.
        /// </summary>
        private void TempBoxConfigWnd9s_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!CheckSave())
                {
                    e.Cancel = true;
                    Common.LogFile.LogErr("9系列温箱配置文件未保存!");
                    return;
                }
                //记录窗体状态
                bool max = (WindowState == FormWindowState.Maximized);
                // Maximized state is stored as 1 or 0. The size is written only for a normal
                // window, so the maximized bounds never replace the last normal size that
                // ResetSzie restores.
                Common.BTSAuto.Write("TempBoxConfigWnd9sSizeMax", (max ? 1 : 0).ToString());
                if (!max)
                {
                    Common.BTSAuto.WriteSize("TempBoxConfigWnd9sSize", Size);
                }
                // These dock keys are read back by ResetDockItem the next time the form opens.
                Common.BTSAuto.Write("TempBoxConfig9sLeftAutoHide", (barLeft.AutoHide ? 1 : 0).ToString());
                Common.BTSAuto.Write("TempBoxConfig9sLeftSelectIndex", barLeft.SelectedDockTab.ToString());
                Common.BTSAuto.Write("TempBoxConfig9sRightAutoHide", (barRight.AutoHide ? 1 : 0).ToString());

                Common.BTSAuto.WriteSize("TempBoxConfig9sLeftSize", barLeftDockSite.Size);
                Common.BTSAuto.WriteSize("TempBoxConfig9sRightSize", barRightDockSite.Size);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void TempBoxConfigWnd9s_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Restores the state written in FormClosing. An empty size, meaning nothing was saved,
        /// keeps the designer size of 1245 by 790 client pixels.
        /// </summary>
        private void ResetSzie()
        {
            if (Common.BTSAuto.ReadInt("TempBoxConfigWnd9sSizeMax", "0") == 1)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {

                Size size = Common.BTSAuto.ReadSize("TempBoxConfigWnd9sSize", "");
                if (!size.IsEmpty)
                    Size = size;
            }
        }

        /// <summary>
        /// 初始化功能面板
        /// </summary>
        public void Init()
        {
            try
            {
                // TopLevel must be false before a Form can be added to another control's Controls
                // collection. WinForms throws otherwise.
                _wnd = new TempBoxConfigTabWnd9s(_currClient);
                _wnd.TopLevel = false;
                this.panel1.Controls.Add(_wnd);
                _wnd.Show();
                _wnd.Dock = DockStyle.Fill;
                // Removing before adding keeps a single subscription. Edits inside the embedded
                // panel then reach ValueChanged and set the same dirty flag as the local controls.
                _wnd.ValueChangedEvent -= new Action(ValueChanged);
                _wnd.ValueChangedEvent += new Action(ValueChanged);
                // InitCombobox has to fill the items before any configuration is shown, because
                // SetTempBoxConfig selects combo entries by their text. InitFileManager comes
                // last: it selects a folder and the first file, which loads that file through
                // SelectionChanged and passes the file list to the panel that now exists.
                ResetDockItem();
                InitCombobox();
                InitFileManager();
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Replaces the client and, when the embedded panel exists and is not disposed, passes it
        /// on. Before Init runs, only the field changes, and Init later uses it.
        /// </summary>
        public void SetClient(Network.Client9 client)
        {
            try
            {
                _currClient = client;
                if (_wnd != null && !_wnd.IsDisposed)
                {
                    _wnd.SetClient(_currClient);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills each communication combo with the display texts that TempBoxEnum.Text gives for
        /// its default values, and selects the first item. GetTempBoxConfig maps these texts back
        /// to enum values, so they must stay the strings TempBoxEnum produces. Because _isLoading
        /// is true during Load, the selection changes made here do not mark the document as
        /// changed.
        /// </summary>
        private void InitCombobox()
        {
            cbxConMode.Items.Clear();     
            foreach (TempBoxEnum.TempBoxConnectMode p in TempBoxEnum.DefaultTempBoxConnectModes)
            {
                cbxConMode.Items.Add(TempBoxEnum.Text(p));
            }
            if (cbxConMode.Items.Count > 0)
            {
                cbxConMode.SelectedIndex = 0;
            }


            cbxTempArea.Items.Clear();
            // Offers temperature-area counts 1 to 4. GetTempBoxConfig parses the selected text
            // back to a uint.
            foreach (int i in new int[] { 1, 2, 3, 4 })
            {
                cbxTempArea.Items.Add(i);
            }
            if (cbxTempArea.Items.Count > 0)
            {
                cbxTempArea.SelectedIndex = 0;
            }



            cbxParity.Items.Clear();
            foreach (TempBoxEnum.TempBoxSerialCheckType p in TempBoxEnum.DefaultTempBoxSerialCheckTypes)
            {
                cbxParity.Items.Add(TempBoxEnum.Text(p));
            }
            if (cbxParity.Items.Count > 0)
            {
                cbxParity.SelectedIndex = 0;
            }

            cbxStop.Items.Clear();
            // Stop-bit choices 0 and 1, parsed back with int.TryParse when saving.
            foreach (int i in new int[] { 0, 1 })
            {
                cbxStop.Items.Add(i);
            }
            if (cbxStop.Items.Count > 0)
            {
                cbxStop.SelectedIndex = 0;
            }

            cbxSerialLength.Items.Clear();
            foreach (TempBoxEnum.TempBoxSerialLenType p in TempBoxEnum.DefaultTempBoxSerialLenTypes)
            {
                cbxSerialLength.Items.Add(TempBoxEnum.Text(p));
            }
            if (cbxSerialLength.Items.Count > 0)
            {
                cbxSerialLength.SelectedIndex = 0;
            }


            cbxDataBigLittle.Items.Clear();
            foreach (TempBoxEnum.TempBoxEndianType p in TempBoxEnum.DefaultTempBoxEndianTypes)
            {
                cbxDataBigLittle.Items.Add(TempBoxEnum.Text(p));
            }
            if (cbxDataBigLittle.Items.Count > 0)
            {
                cbxDataBigLittle.SelectedIndex = 0;
            }

            cbxCrcBigLittle.Items.Clear();
            // The CRC endian combo uses the same endian list as the data endian combo, so both map
            // through TempBoxEnum.TextToTempBoxEndianType.
            foreach (TempBoxEnum.TempBoxEndianType p in TempBoxEnum.DefaultTempBoxEndianTypes)
            {
                cbxCrcBigLittle.Items.Add(TempBoxEnum.Text(p));
            }
            if (cbxCrcBigLittle.Items.Count > 0)
            {
                cbxCrcBigLittle.SelectedIndex = 0;
            }

            cbxCrcType.Items.Clear();
            foreach (TempBoxEnum.TempBoxCheckAlgorithmType c in TempBoxEnum.DefaultTempBoxCheckAlgorithmTypes)
            {
                cbxCrcType.Items.Add(TempBoxEnum.Text(c));
            }
            if (cbxCrcType.Items.Count > 0)
            {
                cbxCrcType.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized resource strings. It runs once from
        /// the constructor. RefreshTitle later rebuilds the form Text from the same
        /// tempBoxManagement resource.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = lblTitle.Text = Common.Resource.Resource.tempBoxManagement;
            MenuItemNew.Text = Common.Resource.Resource.New;
            MenuItemOpen.Text = Common.Resource.Resource.Open;
            MenuItemSave.Text = Common.Resource.Resource.save;
            MenuItemSaveAs.Text = Common.Resource.Resource.saveAss;

            btnNew.Tooltip = Common.Resource.Resource.New;
            btnOpen.Tooltip = Common.Resource.Resource.Open;
            btnSave.Tooltip = Common.Resource.Resource.save;
            btnSaveAs.Tooltip = Common.Resource.Resource.saveAss;


            btnNew.Text = Common.Resource.Resource.New;
            btnOpen.Text = Common.Resource.Resource.Open;
            btnSave.Text = Common.Resource.Resource.save;
            btnSaveAs.Text = Common.Resource.Resource.saveAss;

            barLeft.Text = Common.Resource.Resource.FileManager;
            dockContainerItemFileManager.Text = Common.Resource.Resource.FileManager;
            btnFolderAdd.Tooltip = Common.Resource.Resource.add;
            btnFolderDelete.Tooltip = Common.Resource.Resource.delete;
            btnFolderSet.Tooltip = Common.Resource.Resource.set;
            colFile.HeaderText = Common.Resource.Resource.FileList;
            MenuItemDeleteFile.Text = Common.Resource.Resource.delete;
            MenuItemModifyFileName.Text = Common.Resource.Resource.renameFileName;
            MenuItemOpenDir.Text = Common.Resource.Resource.openFileDir;
            MenuItemCopyFile.Text = Common.Resource.Resource.copy;
            MenuItemPaseFile.Text = Common.Resource.Resource.paste;

            barRight.Text = Common.Resource.Resource.communicationConfig;
            dockContainerItemConnectInfo.Text = Common.Resource.Resource.communicationConfig;
            lblConMode.Text = Common.Resource.Resource.CommunicationMode;
            lblTempArea.Text = Common.Resource.Resource.tempAreaCount;
            lblPort.Text = Common.Resource.Resource.Port;
            lblBaudRate.Text = Common.Resource.Resource.BaudRate;
            lblParity.Text = Common.Resource.Resource.CheckDigit;
            lblStop.Text = Common.Resource.Resource.StopBit;
            lblSerialLength.Text = Common.Resource.Resource.length;
            lblDataBigLittle.Text = Common.Resource.Resource.dataBigLittleEndian;
            lblCrcType.Text = Common.Resource.Resource.CheckAlgorithm;
            lblCrcBigLittle.Text = Common.Resource.Resource.crcBitLittleEndian;
            // The millisecond unit is appended to the label and is not part of the resource
            // string.
            lblTimeInterval.Text = Common.Resource.Resource.timeInterval + "(ms)";

            panelDockContainerFileManager.Text = Common.Resource.Resource.configManager;
            panelDockContainerConnectInfo.Text = Common.Resource.Resource.communicationConfig;
            btnSelectRoot.Tooltip = Common.Resource.Resource.selectRootPath;
            btnOK.Text = Common.Resource.Resource.sentSetting;
        }

        /// <summary>
        /// Restores the left file-manager dock (auto-hide, width, selected tab) and the right
        /// communication dock. The default "1" for the auto-hide keys means both docks start
        /// auto-hidden when nothing has been saved yet.
        /// </summary>
        private void ResetDockItem()
        {
            try
            {
                int selectIndex = Common.BTSAuto.ReadInt("TempBoxConfig9sLeftSelectIndex", "0");
                if (selectIndex >= 0 && barLeft.Items.Count > 0)
                {
                    bool autoHide = Common.BTSAuto.ReadInt("TempBoxConfig9sLeftAutoHide", "1") != 0;
                    barLeft.AutoHide = autoHide;

                    Size size = Common.BTSAuto.ReadSize("TempBoxConfig9sLeftSize", "");
                    // A saved size is applied only to a pinned panel. An auto-hidden dock keeps
                    // its designer size.
                    if (!autoHide && !size.IsEmpty)
                    {
                        if (size.Width > 0) barLeftDockSite.Size = size;
                        // A saved size with width 0 is skipped. If the site then has width 0, it
                        // falls back to 242 by 521 so the pinned panel does not collapse.
                        Size min = new Size(242, 521);//用默认大小
                        if (barLeftDockSite.Size.Width == 0) barLeftDockSite.Size = min;
                    }

                    // A stored tab index that is past the last tab is not applied. The stored
                    // value is reset to 0 for the next start, and the current tab stays selected.
                    if (selectIndex < barLeft.Items.Count)
                    {
                        barLeft.SelectedDockTab = selectIndex;
                    }
                    else
                    {
                        Common.BTSAuto.Write("TempBoxConfig9sLeftSelectIndex", "0");
                    }
                    // The bar caption follows the title of the selected tab.
                    barLeft.Text = barLeft.SelectedDockContainerItem.Text;
                }
                bool autoHide1 = Common.BTSAuto.ReadInt("TempBoxConfig9sRightAutoHide", "1") != 0;
                barRight.AutoHide = autoHide1;

                Size size1 = Common.BTSAuto.ReadSize("TempBoxConfig9sRightSize", "");
                if (!autoHide1 && !size1.IsEmpty)
                {
                    barRightDockSite.Size = size1;
                }
                // The right bar holds a single tab, so index 0 is selected every time.
                barRight.SelectedDockTab = 0;
                if (barRight.SelectedDockContainerItem != null)
                {
                    barRight.Text = barRight.SelectedDockContainerItem.Text;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the New/Open/Save/Save As menu under the settings picture box. X is the box's left
        /// edge. Y is the bottom of its client rectangle, which starts at 0, so Y equals the box's
        /// height.
        /// </summary>
        protected override void OnSetClick(object sender, EventArgs e)
        {
            MenuStripSet.Show(this, new Point(PictureBox_Set.Location.X, PictureBox_Set.ClientRectangle.Bottom));
            base.OnSetClick(sender, e);
        }
        /// <summary>
        /// Starts a blank configuration once CheckSave allows it. _filePath is cleared first, so a
        /// later click on the file that was open loads it again instead of being ignored as already
        /// open.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckSave())
                {
                    return;
                }
                _filePath = string.Empty;
                // Clearing the grid's current cell raises SelectionChanged with no selected cells,
                // which returns before loading anything.
                this.dataGridViewFile.ClearSelection();
                this.dataGridViewFile.CurrentCell = null;
                RefreshTitle();
                _tempBoxConfig = new TempBoxConfig();
                // SetTempBoxConfig shows the default values of a new TempBoxConfig in every
                // control and resets _isChanged.
                SetTempBoxConfig();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Lets the user pick a file anywhere on disk and loads it as JSON when the extension is
        /// .json, otherwise as XML. The folder is remembered under DefaultDir/TempBox9sInfo in
        /// BTS.ini, which the save dialog in OnSave reads as well.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                //打开温箱配置文件
                OpenFileDialog dlg = new OpenFileDialog();
                string strDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "TempBox9sInfo", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                {
                    dlg.InitialDirectory = strDir;
                }
                dlg.Filter = "*.xml|*.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "TempBox9sInfo", Path.GetDirectoryName(dlg.FileName));
                    // CheckSave runs only after the dialog returns OK, so cancelling the dialog
                    // never raises the save prompt. The folder has already been remembered by
                    // then, even if the prompt stops the open.
                    if (!CheckSave())
                    {
                        return;
                    }
                    if (Path.GetExtension(dlg.FileName).ToLower().Equals(".json"))
                    {
                        var config = JsonConvert.DeserializeObject<TempBoxConfig>(File.ReadAllText(dlg.FileName));
                        // A null result shows loadFailed and keeps the current document and
                        // _filePath unchanged.
                        if (config == null)
                        {
                            MessageBox.Show(Common.Resource.Resource.loadFailed);
                        }
                        else
                        {
                            _filePath = dlg.FileName;
                            _tempBoxConfig = config;
                            SetTempBoxConfig();
                            RefreshTitle();
                        }
                    }
                    else
                    {
                        var config = XmlTempBox.LoadFile(dlg.FileName);
                        if (config == null)
                        {
                            MessageBox.Show(Common.Resource.Resource.loadFailed);
                        }
                        else
                        {
                            _filePath = dlg.FileName;
                            _tempBoxConfig = config;
                            SetTempBoxConfig();
                            RefreshTitle();
                        }
                    }
                    // Selects the file's row when it lies in the current project folder. Setting
                    // CurrentCell raises SelectionChanged, which returns early because the path
                    // already equals _filePath, so the file is not loaded twice. The folder
                    // comparison is a plain string match, so a difference in case or separators
                    // counts as another folder.
                    string fileFolder = Path.GetDirectoryName(_filePath);
                    string manageFolder = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                    if (fileFolder == manageFolder)
                    {
                        string tempFile = Path.GetFileName(_filePath);
                        int index = _listFile.IndexOf(tempFile);
                        if (index != -1)
                        {
                            dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Name];
                        }
                    }
                    else
                    {
                        // A file outside the project folder leaves no row selected, so no row
                        // appears to be the open file.
                        dataGridViewFile.CurrentCell = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            OnSave(false);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            OnSave(true);
        }

        /// <summary>
        /// Returns false only when the user answers Yes and OnSave fails, fails validation or is
        /// cancelled. Answering No returns true without clearing _isChanged. Callers that go on to
        /// load another configuration rely on SetTempBoxConfig to reset the flag.
        /// </summary>
        private bool CheckSave()
        {
            if (_isChanged)
            {
                if (MessageBox.Show(Common.Resource.Resource.TempBoxFileChangeIsSave, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return OnSave(false);
                }
            }
            else
            {
                if (_errWnd != null && !_errWnd.IsDisposed)
                {
                    _errWnd.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the configuration in these steps: copy the controls into _tempBoxConfig, validate
        /// it, choose a path, write XML, then update the title, the grid and the embedded panel's
        /// file list. It returns true only when the file has been written. Any exception is logged
        /// and returns false, which makes CheckSave block the pending action.
        /// </summary>
        private bool OnSave(bool bSaveAs)
        {
            try
            {
                GetTempBoxConfig();
                // A non-empty error list stops the save before anything is written.
                List<TempBoxConfigError> errs = _tempBoxConfig.CheckError();
                if (errs.Count > 0)
                {
                    // item is true only when a new error window had to be created. It is passed to
                    // ShowErr along with the errors and this form as the owner.
                    bool item = false;
                    if (_errWnd == null || _errWnd.IsDisposed)
                    {
                        _errWnd = new TempBoxErrWnd9s();
                        _errWnd.TopMost = true;
                        item = true;
                    }
                    _errWnd.ShowErr(errs, this, item);
                    btnOK.Enabled = true;
                    return false;
                }
                string strPath = _filePath;
                string strManageFolder = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;

                // Despite its name, bXml is true when the current file has a .json extension. A
                // JSON source is therefore never overwritten in place: the save dialog opens and
                // the configuration is written as XML to the chosen path.
                bool bXml = false;
                if (!string.IsNullOrWhiteSpace(strPath) && Path.GetExtension(strPath).ToLower().Equals(".json"))
                {
                    bXml = true;
                }

                // The dialog opens for Save As, for a new document with no path, and for a JSON
                // source. It starts in the remembered folder, or else in the current project
                // folder when that exists. Cancelling returns false.
                if (bSaveAs || string.IsNullOrWhiteSpace(strPath) || bXml)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    string strDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "TempBox9sInfo", "", 1024);
                    if (!string.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                    {
                        dlg.InitialDirectory = strDir;
                    }
                    else if (Directory.Exists(strManageFolder))
                    {
                        dlg.InitialDirectory = strManageFolder;
                    }
                    dlg.Filter = "*.xml|*.xml";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "TempBox9sInfo", Path.GetDirectoryName(dlg.FileName));
                        strPath = dlg.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }

                // The stored configuration name always matches the file name without its
                // extension. For example, saving to Box1.xml stores ConfigName "Box1".
                _tempBoxConfig.ConfigName = Path.GetFileNameWithoutExtension(strPath);
                // Builds the software version text stored with the file from the assembly product
                // version.
                string strSoftwareVersion = string.Format("BTS Client {0}({1})(R3)", base.ProductVersion.ToString(), "2025.01.23");
                XmlTempBox.SaveFile(_tempBoxConfig, strPath, strSoftwareVersion, 1);
                _filePath = strPath;
                _isChanged = false;
                RefreshTitle();

                // Keeps the grid in step with the file on disk. When the file is saved into the
                // current project folder and is already listed, its row is selected for a plain
                // save; Save As leaves the selection where it is. A new name is appended, and the
                // last row is selected.
                if (Path.GetDirectoryName(strPath) == strManageFolder)
                {
                    string tempFile = Path.GetFileName(strPath);
                    int index = _listFile.IndexOf(tempFile);
                    if (index != -1)
                    {
                        if (!bSaveAs)
                        {
                            dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Name];
                        }
                    }
                    else
                    {
                        _listFile.Add(tempFile);
                        dataGridViewFile.RowCount = _listFile.Count;
                        // Appending puts the new name at the end even if the folder listing would
                        // sort it elsewhere. The order matches the disk only after the folder is
                        // scanned again.
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[_listFile.Count - 1].Cells[colFile.Name];
                    }
                }
                else
                {
                    dataGridViewFile.CurrentCell = null;
                }
                // Passes the full paths of the files in the folder to the embedded panel, which
                // now includes any file just added.
                UpDateConfigList();
                LogFile.LogHit($"保存9系列温箱配置文件:{strPath}");
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Does not show the file menu at all when no root or project folder is set. Paste is
        /// enabled only after a copy has stored a path. Delete, rename, open location and copy
        /// require a current cell that has a value.
        /// </summary>
        private void contextMenuStripFileManager_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtFileRoot.Text) || string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
                {
                    e.Cancel = true;
                    return;
                }

                if (string.IsNullOrWhiteSpace(_copyFilePath))
                {
                    MenuItemPaseFile.Enabled = false;
                }
                else
                {
                    MenuItemPaseFile.Enabled = true;
                }


                if (dataGridViewFile.CurrentCell == null || dataGridViewFile.CurrentCell.Value == null)
                {
                    MenuItemCopyFile.Enabled = false;
                    MenuItemOpenDir.Enabled = false;
                    MenuItemModifyFileName.Enabled = false;
                    MenuItemDeleteFile.Enabled = false;
                }
                else
                {
                    MenuItemCopyFile.Enabled = true;
                    MenuItemOpenDir.Enabled = true;
                    MenuItemModifyFileName.Enabled = true;
                    MenuItemDeleteFile.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Asks for confirmation, then moves each selected file from the project folder to the
        /// recycle bin and removes it from _listFile and from the grid. Only error dialogs are
        /// shown during the delete.
        /// </summary>
        private void MenuItemDeleteFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (_listFile.Count <= 0)
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicSelectRow = Steps.NetCommWnd.GetSelectRow(dataGridViewFile, false);
                foreach (var kv in dicSelectRow)
                {
                    string strPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + _listFile[kv.Key];
                    _listFile.RemoveAt(kv.Key);
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(strPath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                    dataGridViewFile.Rows.RemoveAt(kv.Key);
                }
                // RowCount is set again from _listFile, because in virtual mode the grid shows
                // rows by index from that list.
                dataGridViewFile.RowCount = _listFile.Count;
                UpDateConfigList();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Renames the selected file inside the project folder using the RenameStep dialog. The
        /// names of the selected files are passed as ListExistStepFileName, and the current name
        /// becomes the starting StepName.
        /// </summary>
        private void MenuItemModifyFileName_Click(object sender, EventArgs e)
        {
            try
            {
                if (_listFile.Count <= 0)
                {
                    return;
                }
                Dictionary<int, DataGridViewRow> dicSelectRow = Steps.NetCommWnd.GetSelectRow(dataGridViewFile, true);
                if (dicSelectRow.Count <= 0)
                {
                    return;
                }
                List<string> stepFileNames = new List<string>();
                foreach (var kv in dicSelectRow)
                {
                    if (_listFile.Count > kv.Key && !string.IsNullOrWhiteSpace(_listFile[kv.Key]))
                    {
                        stepFileNames.Add(_listFile[kv.Key]);
                    }
                }
                if (stepFileNames.Count <= 0)
                {
                    return;
                }
                Steps.RenameStep renameStep = new Steps.RenameStep();
                renameStep.ListExistStepFileName = stepFileNames;
                renameStep.StepName = dataGridViewFile.SelectedCells[0].Value.ToString();
                if (renameStep.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string strSrcPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.SelectedCells[0].Value.ToString();
                        string strDestPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + renameStep.StepName;
                        // File.Move throws when the target already exists or the source is
                        // missing. The inner catch turns that into a ChangeTempBoxFileFail
                        // message, and the grid keeps the old name.
                        File.Move(strSrcPath, strDestPath);
                        dataGridViewFile.SelectedCells[0].Value = renameStep.StepName;

                        // When the renamed file is the one open, only the in-memory path and
                        // ConfigName change, and the next save writes them. Any other file has the
                        // name inside it rewritten on disk. Either way ConfigName stays equal to
                        // the file name without its extension, matching what OnSave writes.
                        if (_filePath == strSrcPath)
                        {
                            _filePath = strDestPath;
                            RefreshTitle();
                            _tempBoxConfig.ConfigName = Path.GetFileNameWithoutExtension(strDestPath);
                        }
                        else
                        {
                            XmlTempBox.SetConfigName(strDestPath, Path.GetFileNameWithoutExtension(strDestPath));
                        }

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.ChangeTempBoxFileFail, ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void MenuItemCopyFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnCopyFile();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Copy only records the full path. Nothing is read or written until paste.
        /// </summary>
        private void OnCopyFile()
        {
            if (dataGridViewFile.CurrentCell == null || dataGridViewFile.CurrentCell.Value == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(txtFileRoot.Text) || string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
            {
                return;
            }
            _copyFilePath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.CurrentCell.Value.ToString();
        }

        private void MenuItemPaseFile_Click(object sender, EventArgs e)
        {
            try
            {
                OnPaseFile();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Pastes the copied file into the current project folder. In the same folder it creates a
        /// numbered counterpart and never overwrites. In another folder it keeps the file name and
        /// asks before overwriting an existing file.
        /// </summary>
        private void OnPaseFile()
        {
            var tempPath = string.Empty;
            if (!string.IsNullOrWhiteSpace(_copyFilePath) && !string.IsNullOrWhiteSpace(txtFileRoot.Text) && !string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
            {
                string strPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                string sourceFolder = Path.GetDirectoryName(_copyFilePath);
                if (strPath == sourceFolder)
                {
                    // Copying with overwrite false is safe here, because GetCounterpartPath
                    // returns a name that does not exist yet.
                    tempPath = GetCounterpartPath(_copyFilePath);
                    File.Copy(_copyFilePath, tempPath, false);
                }
                else
                {
                    tempPath = strPath + "\\" + Path.GetFileName(_copyFilePath);
                    if (File.Exists(tempPath))
                    {
                        if (MessageBox.Show(Common.Resource.Resource.overWriteExistFile, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            File.Copy(_copyFilePath, tempPath, true);
                        }
                        // tempPath is cleared whether or not the user allows the overwrite. The
                        // name is already in _listFile, so the list is not appended again and the
                        // file's stored name is left untouched.
                        tempPath = string.Empty;
                    }
                    else
                    {
                        File.Copy(_copyFilePath, tempPath, false);
                    }
                }
                if (!string.IsNullOrWhiteSpace(tempPath))
                {
                    // A newly created file is added to the list, gets its internal configuration
                    // name set from its new file name, and is passed on to the embedded panel.
                    _listFile.Add(Path.GetFileName(tempPath));
                    dataGridViewFile.RowCount = _listFile.Count;
                    XmlTempBox.SetConfigName(tempPath, Path.GetFileNameWithoutExtension(tempPath));
                    UpDateConfigList();
                }
            }
        }

        /// <summary>
        /// Builds a copy name that does not exist yet next to strPath. For Box1.xml it first tries
        /// "Box1 - " plus the counterpart resource text and ".xml". The loop raises index before
        /// building each name, so the next tries end in " (2)", then " (3)", and so on until a free
        /// one is found.
        /// </summary>
        private string GetCounterpartPath(string strPath)
        {
            string strExtension = Path.GetExtension(strPath);
            string strTempPath = strPath.Substring(0, strPath.Length - strExtension.Length);

            // 文件名+ 副本
            strTempPath += " - " + Common.Resource.Resource.counterpart;
            string tempPath = strTempPath + strExtension;
            if (!File.Exists(tempPath))
            {
                return tempPath;
            }

            int index = 1;
            while (File.Exists(tempPath))
            {
                index++;
                tempPath = strTempPath + " (" + index.ToString() + ")" + strExtension;
            }
            return tempPath;
        }

        /// <summary>
        /// Opens Explorer with the selected file highlighted through the /select switch. If the
        /// file is gone but its folder exists, Explorer opens on the folder; if neither exists,
        /// nothing happens.
        /// </summary>
        private void MenuItemOpenDir_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.SelectedCells[0].Value.ToString();
                if (File.Exists(filePath))
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = "explorer";
                    if (File.Exists(filePath))
                    {
                        p.StartInfo.Arguments = "/select," + filePath;
                    }
                    else
                    {
                        p.StartInfo.Arguments = Path.GetDirectoryName(filePath);
                    }
                    p.Start();
                }
                else if (Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    System.Diagnostics.Process.Start("explorer.exe", Path.GetDirectoryName(filePath));
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Supplies cell values for the virtual-mode grid from _listFile by row index. Other
        /// columns and rows past the end of the list get no value.
        /// </summary>
        private void dataGridViewFile_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex != colFile.Index)
                {
                    return;
                }
                if (_listFile == null || e.RowIndex >= _listFile.Count)
                {
                    return;
                }
                e.Value = _listFile[e.RowIndex];
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the file the user selects in the grid. The early returns cover: the one-shot
        /// _boolLostFocus skip, an empty selection, a blank cell, and a row that is already the
        /// open file. The last one stops code that sets CurrentCell to the open file from reloading
        /// it.
        /// </summary>
        private void dataGridViewFile_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (_boolLostFocus)
                {
                    _boolLostFocus = false;
                    return;
                }
                if (dataGridViewFile.SelectedCells.Count <= 0)
                {
                    return;
                }
                if (dataGridViewFile.SelectedCells[0].Value == null || string.IsNullOrWhiteSpace(dataGridViewFile.SelectedCells[0].Value.ToString()))
                {
                    return;
                }
                string strPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + dataGridViewFile.SelectedCells[0].Value.ToString();
                if (strPath == _filePath)
                {
                    return;
                }
                // If the save prompt blocks the switch, the newly selected row stays highlighted
                // while the previous document stays loaded.
                if (!CheckSave())
                {
                    return;
                }
                // Any extension other than .xml is read as JSON. The folder scan lists only .xml
                // and .json files.
                string strExtension = Path.GetExtension(strPath).ToLower();
                TempBoxConfig config = null;
                if (strExtension.Equals(".xml"))
                {
                    config = XmlTempBox.LoadFile(strPath);
                }
                else
                {
                    config = JsonConvert.DeserializeObject<TempBoxConfig>(File.ReadAllText(strPath));
                }

                // A failed load shows the path and keeps the current document.
                if (config == null)
                {
                    MessageBox.Show(Common.Resource.Resource.LoadTempBoxConfigFail + ":" + strPath);
                    return;
                }
                _filePath = strPath;
                _tempBoxConfig = config;
                SetTempBoxConfig();
                RefreshTitle();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Handles Ctrl+C and Ctrl+V for copy and paste. ModifierKeys must be exactly Control, so
        /// Ctrl+Shift+C does not match. A key pressed with no modifier jumps to the first file
        /// whose first character, upper-cased, equals Key's text for that key.
        /// </summary>
        private void dataGridViewFile_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (ModifierKeys == Keys.Control && e.KeyCode == System.Windows.Forms.Keys.C)
                {
                    OnCopyFile();
                }
                else if (ModifierKeys == Keys.Control && e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    OnPaseFile();
                }
                else if (e.Control == false && e.Alt == false && e.Shift == false)
                {
                    int index = -1;
                    string strKeyCode = Key(e.KeyCode);
                    if (_listFile.Count > 0)
                    {
                        index = _listFile.FindIndex((p) =>
                        {
                            // Keys that Key maps to "" never match, because the compared substring
                            // is always exactly one character long.
                            return p.Length > 0 && p.Substring(0, 1).ToUpper() == strKeyCode;

                        });
                    }
                    if (index >= 0)
                    {
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[index].Cells[colFile.Index];
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取 按键的value值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string Key(System.Windows.Forms.Keys key)
        {
            string strValue = "";
            // Top-row and numpad digits map to the same text: Keys.D7 and Keys.NumPad7 both give
            // "7". Letters use the enum name, which is the upper-case letter, so Keys.Q gives "Q".
            // Any other key gives an empty string.
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                strValue = ((int)(key - Keys.D0)).ToString();
            }
            else if (key >= Keys.A && key <= Keys.Z)
            {
                strValue = key.ToString();
            }
            else if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                strValue = ((int)(key - Keys.NumPad0)).ToString();
            }

            return strValue;
        }

        /// <summary>
        /// A click in the empty area below the last row clears the current cell.
        /// GetRowDisplayRectangle returns an empty rectangle, with Bottom 0, when the last row is
        /// scrolled out of view, and then the click does nothing.
        /// </summary>
        private void dataGridViewFile_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewFile.RowCount > 0)
                {
                    Rectangle rect = dataGridViewFile.GetRowDisplayRectangle(dataGridViewFile.RowCount - 1, false);
                    if (rect.Bottom > 0 && e.Y > rect.Bottom)
                    {
                        dataGridView1LoseFouse();
                    }
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        private void dataGridView1LoseFouse()
        {
            // The SelectionChanged event raised by this finds no selected cells and returns, so
            // the open document stays loaded.
            this.dataGridViewFile.CurrentCell = null;
        }

        /// <summary>
        /// Attaching a handler, even an empty one, stops the grid from showing its default
        /// data-error dialog.
        /// </summary>
        private void dataGridViewFile_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Picks a new root folder with a folder picker, remembers it under
        /// DefaultDir/TempBox9sEditRoot in BTS.ini, and rescans the project folders through
        /// InitFileManager.
        /// </summary>
        private void btnSelectRoot_Click(object sender, EventArgs e)
        {
            try
            {
                Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
                dlg.IsFolderPicker = true;
                dlg.DefaultFileName = txtFileRoot.Text;
                string strDir = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "TempBox9sEditRoot", "", 1024);
                if (!string.IsNullOrWhiteSpace(strDir) && Directory.Exists(strDir))
                {
                    dlg.InitialDirectory = strDir;
                }

                if (dlg.ShowDialog(this.Handle) == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
                {
                    Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "TempBox9sEditRoot", dlg.FileName);
                    txtFileRoot.Text = dlg.FileName;
                    InitFileManager();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the project-folder list under the root and selects a folder, which fills the file
        /// list through comboBoxFileFolder_SelectedIndexChanged. A missing or blank root falls back
        /// to the TempBox9sFileManager folder under the startup path. DirectoryInfo.Create does
        /// nothing when the folder already exists.
        /// </summary>
        private void InitFileManager()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtFileRoot.Text) || !Directory.Exists(txtFileRoot.Text))
                {
                    txtFileRoot.Text = System.Windows.Forms.Application.StartupPath + "\\TempBox9sFileManager";
                }

                if (!string.IsNullOrWhiteSpace(txtFileRoot.Text))
                {
                    DirectoryInfo dYourBox = new DirectoryInfo(txtFileRoot.Text);
                    dYourBox.Create();
                    List<DirectoryInfo> list_FileFolders = dYourBox.GetDirectories().ToList();
                    comboBoxFileFolder.Items.Clear();
                    _listFile.Clear();
                    // The grid is emptied before the combo is refilled, so rows from the previous
                    // root cannot remain when no folder ends up selected.
                    dataGridViewFile.RowCount = 0;
                    if (list_FileFolders.Count > 0)
                    {
                        string strDefaultFolder = Common.BTSAuto.Read("DefaultTempBox9sFileManagerFolder", "", 1024);


                        foreach (DirectoryInfo _FolderPath in list_FileFolders)
                        {
                            comboBoxFileFolder.Items.Add(_FolderPath.Name);
                            // Setting Text on the drop-down-list combo selects the item that
                            // matches the folder saved last time, which rescans that folder
                            // straight away.
                            if (_FolderPath.Name.Equals(strDefaultFolder))
                            {
                                comboBoxFileFolder.Text = _FolderPath.Name;
                            }
                        }
                    }
                    else
                    {
                        // An empty root gets a Test project folder, so there is always at least
                        // one item when index 0 is selected below.
                        DirectoryInfo dTest = new DirectoryInfo(txtFileRoot.Text + "\\Test");
                        dTest.Create();
                        comboBoxFileFolder.Items.Add("Test");
                    }
                    // If the saved folder was not found, the first folder is selected. That
                    // selection also raises the rescan.
                    if (comboBoxFileFolder.SelectedIndex < 0)
                    {
                        comboBoxFileFolder.SelectedIndex = 0;
                    }

                    Common.BTSAuto.Write("DefaultTempBox9sFileManagerFolder", comboBoxFileFolder.Text);

                    // Selecting the first file raises SelectionChanged, which opens that file. At
                    // startup this loads the first file of the saved project.
                    if (dataGridViewFile.RowCount > 0)
                    {
                        dataGridViewFile.CurrentCell = dataGridViewFile.Rows[0].Cells[0];
                    }
                    UpDateConfigList();
                }


                // Copies the Template folder from the default root into a custom root once. This
                // happens only when the roots differ, the default Template exists and the custom
                // root has none. The "Template" entry is added to the combo without selecting it.
                string templatePath = txtFileRoot.Text + "\\Template";
                string defaultTemplatePath = System.Windows.Forms.Application.StartupPath + "\\TempBox9sFileManager\\Template";
                if (templatePath != defaultTemplatePath && Directory.Exists(defaultTemplatePath) && !Directory.Exists(templatePath))
                {
                    DirectoryInfo dTest = new DirectoryInfo(templatePath);
                    dTest.Create();
                    comboBoxFileFolder.Items.Add("Template");
                    DirectoryInfo dir = new DirectoryInfo(defaultTemplatePath);

                    foreach (FileInfo file in dir.GetFiles())
                    {
                        string tempPath = System.IO.Path.Combine(templatePath, file.Name);
                        File.Copy(file.FullName, tempPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rescans the selected project folder for .json and .xml files; the extension is
        /// lower-cased first, so ".XML" counts too. It does not check for unsaved changes, and the
        /// open document stays loaded.
        /// </summary>
        private void comboBoxFileFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                _listFile.Clear();
                this.dataGridViewFile.RowCount = 0;
                dataGridViewFile.CurrentCell = null;

                if (string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
                {
                    return;
                }
                DirectoryInfo dFolder = new DirectoryInfo(txtFileRoot.Text + "\\" + comboBoxFileFolder.Text);
                foreach (FileInfo _FileInfo in dFolder.GetFiles())
                {
                    string fileExtension = Path.GetExtension(_FileInfo.Name).ToLower();
                    if ((fileExtension == ".json") || (fileExtension == ".xml"))
                    {
                        _listFile.Add(_FileInfo.Name);
                    }
                }
                // Changing RowCount can raise SelectionChanged. The flag makes that event skip
                // loading a file, and it is cleared right after so it cannot swallow a later click
                // by the user.
                _boolLostFocus = true;
                this.dataGridViewFile.RowCount = _listFile.Count;
                dataGridViewFile.CurrentCell = null;
                _boolLostFocus = false;
                // Stores the folder so that InitFileManager selects it again on the next start.
                Common.BTSAuto.Write("DefaultTempBox9sFileManagerFolder", comboBoxFileFolder.Text);
                UpDateConfigList();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Creates a project folder named in the CreateStepProject dialog, with the name trimmed.
        /// Adding the name and selecting it as the last combo item triggers the rescan of the new,
        /// empty folder. Any failure is shown with createProjectFailed.
        /// </summary>
        private void btnFolderAdd_Click(object sender, EventArgs e)
        {
            try
            {
                Steps.CreateStepProject dlg = new Steps.CreateStepProject(txtFileRoot.Text);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DirectoryInfo dir = new DirectoryInfo(txtFileRoot.Text + "\\" + dlg.ProjectName.Trim());
                    dir.Create();
                    _listFile.Clear();
                    this.dataGridViewFile.RowCount = 0;
                    comboBoxFileFolder.Items.Add(dlg.ProjectName.Trim());
                    comboBoxFileFolder.SelectedIndex = comboBoxFileFolder.Items.Count - 1;
                    UpDateConfigList();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.createProjectFailed, ex.Message));
            }
        }
        /// <summary>
        /// Moves the selected project folder to the recycle bin and removes it from the combo.
        /// Selection then moves to the folder that took its index, or to the one before. For
        /// example, deleting index 2 of three leaves two items, so index 1 is selected. Deleting
        /// the only folder sets SelectedIndex to -1, which leaves no folder selected.
        /// </summary>
        private void btnFolderDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
                {
                    return;
                }
                if (MessageBox.Show(Common.Resource.Resource.makesureToDelProject, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(txtFileRoot.Text + "\\" + comboBoxFileFolder.Text, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                        _listFile.Clear();
                        this.dataGridViewFile.RowCount = 0;
                        int index = comboBoxFileFolder.SelectedIndex;
                        comboBoxFileFolder.Items.RemoveAt(index);
                        if (index < comboBoxFileFolder.Items.Count)
                        {
                            comboBoxFileFolder.SelectedIndex = index;
                        }
                        else if (index - 1 < comboBoxFileFolder.Items.Count)
                        {
                            comboBoxFileFolder.SelectedIndex = index - 1;
                        }
                        UpDateConfigList();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.deleteFailed, ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Renames or copies the selected project folder according to the Resultt value of the
        /// ResetStepProject dialog. A trimmed name equal to the current one does nothing.
        /// </summary>
        private void btnFolderSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(comboBoxFileFolder.Text))
                {
                    return;
                }
                Steps.ResetStepProject dlg = new Steps.ResetStepProject(txtFileRoot.Text);
                dlg.ProjectName = comboBoxFileFolder.Text;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.ProjectName.Trim() == comboBoxFileFolder.Text)
                    {
                        return;
                    }
                    string strSrcPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text;
                    string strDestPath = txtFileRoot.Text + "\\" + dlg.ProjectName.Trim();
                    if (dlg.Resultt == Steps.ResetStepProject.Result.Rename)
                    {
                        // Directory.Move throws when the target exists. The outer catch reports it
                        // with setProjectFailed, and the combo item is left unchanged.
                        System.IO.Directory.Move(strSrcPath, strDestPath);
                        comboBoxFileFolder.Items[comboBoxFileFolder.SelectedIndex] = dlg.ProjectName.Trim();
                    }
                    else if (dlg.Resultt == Steps.ResetStepProject.Result.Copy)
                    {
                        // The copy takes only .json and .xml files. File.Copy without overwrite
                        // throws if a file of that name is already in the target folder, which
                        // stops the copy partway through.
                        DirectoryInfo oldDir = new DirectoryInfo(strSrcPath);
                        DirectoryInfo newDir = new DirectoryInfo(strDestPath);
                        newDir.Create();

                        foreach (FileInfo _FileInfo in oldDir.GetFiles())
                        {
                            string fileExtension = Path.GetExtension(_FileInfo.Name).ToLower();
                            if ((fileExtension == ".json") || (fileExtension == ".xml"))
                            {
                                string daoTaiFile = strSrcPath + "\\" + _FileInfo.Name;
                                string newDaoTaiPath = strDestPath + "\\" + _FileInfo.Name;
                                File.Copy(daoTaiFile, newDaoTaiPath);
                            }
                        }
                        _listFile.Clear();
                        this.dataGridViewFile.Rows.Clear();
                        comboBoxFileFolder.Items.Add(dlg.ProjectName.Trim());
                        comboBoxFileFolder.SelectedIndex = comboBoxFileFolder.Items.Count - 1;
                        UpDateConfigList();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.setProjectFailed, ex.Message));
            }
        }

        /// <summary>
        /// Shows the port row for network mode, or the serial/CAN rows for the other modes, and
        /// moves panelcrc to sit 1 pixel below whichever is visible. With the designer positions,
        /// network mode puts panelcrc at 62 + 31 + 1 = 94. Other modes put panelComCAN at 62 + 1 =
        /// 63 and panelcrc at 63 + 130 + 1 = 194. The layout updates even while loading, so opening
        /// a file also shows the right rows.
        /// </summary>
        private void cbxConMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var mode = TempBoxEnum.TextToTempBoxConnectMode(cbxConMode.Text);
            if (mode == TempBoxEnum.TempBoxConnectMode.net)
            {
                panelPort.Visible = true;
                panelComCAN.Visible = false;
                panelcrc.Top = panelPort.Bottom + 1;
            }
            else
            {
                panelPort.Visible = false;
                panelComCAN.Visible = true;
                panelComCAN.Top = panelTempArea.Bottom + 1;
                panelcrc.Top = panelComCAN.Bottom + 1;
            }
            // cbxConMode's TextChanged event is also wired to txt_TextChanged, so one user change
            // can set the flag twice, which has no further effect.
            if (!_isLoading)
            {
                _isChanged = true;
                RefreshTitle();
            }
        }

        /// <summary>
        /// Receives ValueChangedEvent from the embedded panel.
        /// </summary>
        private void ValueChanged()
        {
            if (!_isLoading)
            {
                _isChanged = true;
                RefreshTitle();
            }
        }

        /// <summary>
        /// Shared TextChanged handler for the port, baud rate, interval, mode and area controls.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isChanged = true;
                RefreshTitle();
            }
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for the serial, endian, CRC and area combos.
        /// </summary>
        private void cbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                _isChanged = true;
                RefreshTitle();
            }
        }

        /// <summary>
        /// Clicks on the title bar are forwarded to the embedded panel's ClearEdit.
        /// </summary>
        private void panelTitle_Click(object sender, EventArgs e)
        {
            if (_wnd != null)
                _wnd.ClearEdit();
        }

        private void panelBottom_Click(object sender, EventArgs e)
        {
            if (_wnd != null)
                _wnd.ClearEdit();
        }

        /// <summary>
        /// Formats the title as the localized title, a space, the path, and "*" while there are
        /// unsaved changes. A changed document with no path therefore shows the title followed by "
        /// *".
        /// </summary>
        private void RefreshTitle()
        {
            try
            {
                string title = Common.Resource.Resource.tempBoxManagement;
                if (_isChanged)
                {
                    Text = title + " " + _filePath + "*";
                }
                else if (!string.IsNullOrWhiteSpace(_filePath))
                {
                    Text = title + " " + _filePath;
                }
                else
                {
                    Text = title;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Copies _tempBoxConfig into the controls and the embedded panel without marking the
        /// document changed. The previous _isLoading value is saved and restored after the catch,
        /// so a nested call during Load leaves it true and an exception cannot leave it set. A null
        /// ComCofig leaves the communication controls showing their previous values.
        /// </summary>
        private void SetTempBoxConfig()
        {
            bool bLoad = _isLoading;
            _isLoading = true;
            try
            {
                _isChanged = false;

                TempBoxComConfig conConfig = _tempBoxConfig.ComCofig;
                if (conConfig != null)
                {
                    // Setting the mode text can change the selected item, which reruns the panel
                    // layout in cbxConMode_SelectedIndexChanged.
                    cbxConMode.Text = TempBoxEnum.Text(conConfig.ComType);
                    cbxTempArea.Text = conConfig.TempArea.ToString();
                    txtPort.Text = conConfig.IPPort.ToString();
                    txtBaudRate.Text = conConfig.BaudRate.ToString();
                    cbxParity.Text = TempBoxEnum.Text(conConfig.SerialCheck);
                    cbxStop.Text = conConfig.SerialStop.ToString();
                    cbxSerialLength.Text = TempBoxEnum.Text(conConfig.SerialLen);
                    cbxDataBigLittle.Text = TempBoxEnum.Text(conConfig.DataEndian);
                    cbxCrcType.Text = TempBoxEnum.Text(conConfig.CrcType);
                    cbxCrcBigLittle.Text = TempBoxEnum.Text(conConfig.CrcEndian);
                    txtTimeInterval.Text = conConfig.TimeInterval.ToString();
                }
                if (_wnd != null)
                {
                    _wnd.SetConfig(_tempBoxConfig);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _isLoading = bLoad;
        }

        /// <summary>
        /// Collects the edited values into _tempBoxConfig before validation: first the embedded
        /// panel's GetConfig, then the communication controls. Combo texts are mapped back through
        /// TempBoxEnum, and numeric texts are parsed.
        /// </summary>
        private void GetTempBoxConfig()
        {
            try
            {
                if (_wnd != null)
                {
                    _wnd.GetConfig();
                }
                _tempBoxConfig.ComCofig.ComType = TempBoxEnum.TextToTempBoxConnectMode(cbxConMode.Text);
                _tempBoxConfig.ComCofig.SerialCheck = TempBoxEnum.TextToTempBoxSerialCheckType(cbxParity.Text);
                _tempBoxConfig.ComCofig.SerialLen = TempBoxEnum.TextToTempBoxSerialLenType(cbxSerialLength.Text);
                _tempBoxConfig.ComCofig.DataEndian = TempBoxEnum.TextToTempBoxEndianType(cbxDataBigLittle.Text);
                _tempBoxConfig.ComCofig.CrcEndian = TempBoxEnum.TextToTempBoxEndianType(cbxCrcBigLittle.Text);
                _tempBoxConfig.ComCofig.CrcType = TempBoxEnum.TextToTempBoxCheckAlgorithmType(cbxCrcType.Text);

                // TryParse sets its out value to 0 when it fails, so an empty or non-numeric field
                // is stored as 0. For example, an empty port box gives IPPort 0. Reusing num is
                // safe because each call overwrites it.
                uint num = 0;
                uint.TryParse(cbxTempArea.Text, out num);               
                _tempBoxConfig.ComCofig.TempArea = num;

                uint.TryParse(txtPort.Text, out num);
                _tempBoxConfig.ComCofig.IPPort = num;

                uint.TryParse(txtBaudRate.Text, out num);
                _tempBoxConfig.ComCofig.BaudRate = num;

                uint.TryParse(txtTimeInterval.Text, out num);
                _tempBoxConfig.ComCofig.TimeInterval = num;

                int serialStop = 0;
                int.TryParse(cbxStop.Text, out serialStop);
                _tempBoxConfig.ComCofig.SerialStop = serialStop;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the full path of every listed file (root, project folder, file name) to the
        /// embedded panel. It does nothing before Init has created the panel.
        /// </summary>
        private void UpDateConfigList()
        {
            if (_wnd != null)
            {
                List<string> stepFiles = new List<string>();
                foreach (string step in _listFile)
                {
                    string stepPath = txtFileRoot.Text + "\\" + comboBoxFileFolder.Text + "\\" + step;
                    stepFiles.Add(stepPath);
                }
                _wnd.UpDateConfigList(stepFiles);
            }
        }

        /// <summary>
        /// The button text is the sentSetting resource. The click is passed to the embedded panel's
        /// OnOK and does not save the file.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_wnd != null)
            {
                _wnd.OnOK();
            }
        }
    }
}
