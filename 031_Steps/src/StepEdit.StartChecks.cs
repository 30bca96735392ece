/*
 * Checks, prepares and saves an edited step before a test is started from this form.
 * btnStart_Click gathers the start channels and runs OnAllpyStart, which handles saving, unusable
 * channels, duplicate barcodes and backup. It then builds the step and passes it through an
 * ordered chain of checks and merges; each one shows its own message and returns false to stop the
 * start. StartAfterCheck runs last: it may search for a BMS ID on a copy of the step, then closes
 * the form with DialogResult.OK, and callers read the result through StartStep. SaveStepAfterCheck
 * writes the step to an XML file and keeps the step-file grid in step with it. The methods share
 * _startStep, _listStartChl, the change flags, _backupParam and the cached _popupParam.
 */
using CommonCtrl;
using CommonCtrlEx;
using Network;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepEdit : FormEx, Common.IStepDownloadStepGuidFile, Common.ISubStep
    {
        /// <summary>
        /// 保存工步（校验）
        /// </summary>
        private void SaveStepAfterCheck()
        {
            string full_path = this.StepFilePath;//工步文件路径（完整路径）
            // The folder path is built by joining the two controls' text with a backslash. It is
            // later compared with Path.GetDirectoryName of the saved file by plain string
            // equality, so the grid is updated only when the two spellings match exactly.
            string step_folder = this.txtStepRoot.Text + @"\" + this.comboBaoxStepFolder.Text;//新建工步目录（完整路径）
            // A dialog is shown for save-as, or when the current path is blank, does not exist, or
            // does not end in ".xml" (the extension is compared case-insensitively). In every
            // other case the existing file is overwritten without asking.
            if (this._isSaveAs || string.IsNullOrWhiteSpace(full_path) || !File.Exists(full_path) || Path.GetExtension(full_path).ToLower() != ".xml")
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    // The last folder the user saved to is read from BTS.ini and used as the
                    // starting folder, but only if it still exists.
                    string initial_directory = Common.IniFile.ReadDocuments("BTS.ini", "DefaultDir", "StepEditDir", string.Empty, 1024);
                    if (!string.IsNullOrWhiteSpace(initial_directory) && Directory.Exists(initial_directory))
                    {
                        sfd.InitialDirectory = initial_directory;
                    }

                    sfd.Filter = "*.xml|*.xml";
                    sfd.Title = Common.Resource.Resource.save;

                    // This runs after the ini value is applied, so an existing step folder takes
                    // precedence over the remembered folder.
                    if (Directory.Exists(step_folder))//另存为时，若指定的存储目录存在，则设置初始目录
                    {
                        sfd.InitialDirectory = step_folder;
                    }

                    // Cancelling returns before anything is written, so the path and the change
                    // flags stay as they were.
                    if (sfd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        full_path = sfd.FileName;
                        // The chosen folder is written back to BTS.ini so that the next save
                        // dialog opens there.
                        Common.IniFile.WriteDocuments("BTS.ini", "DefaultDir", "StepEditDir", Path.GetDirectoryName(sfd.FileName));
                    }
                }
            }
            string version = this.GetVersion();
            // In the start modes listed here, a non-blank Creator gets "#" plus the current time
            // appended. Any earlier suffix is replaced, so repeated saves never pile up
            // timestamps.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.UNE
                || Common.SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                || Common.SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AMODULELINESCANNER
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Cat_Weihai
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Cat_Foshan
                || Common.SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
            {
                if (!string.IsNullOrWhiteSpace(_startStep.Creator))
                {
                    int index = _startStep.Creator.IndexOf("#");

                    // A suffix is replaced only when "#" occurs after the first character. For
                    // example, "abc#old" becomes "abc#<now>", but "#abc" has its "#" at index 0
                    // and becomes "#abc#<now>".
                    if (index > 0)
                    {
                        _startStep.Creator = _startStep.Creator.Substring(0, index) + "#" + DateTime.Now.ToString();
                    }
                    else
                    {
                        _startStep.Creator += "#" + DateTime.Now.ToString();
                    }
                }
            }


            // If the write fails, the method returns after showing the message, and the step is
            // still marked as changed.
            if (!new Common.XmlStep().SaveFile(full_path, _startStep, version))
            {
                MessageBox.Show(Common.Resource.Resource.saveStepFileFailed);
                return;
            }


            // These steps run only after a successful write. The form and the step panel both
            // clear their change flags, so the unsaved-changes prompt in OnAllpyStart will not
            // come up again for this edit.
            this.StepFilePath = full_path;
            this._isStepChanged = false;
            this.stepListPanelNormal.IsStepChanged = false;
            RefreshTitle();


            // The grid lists only the step folder, so a file saved anywhere else is not added to
            // it.
            if (Path.GetDirectoryName(full_path) == step_folder)//若工步文件存储在指定的存储目录下
            {

                string file_name = Path.GetFileName(full_path);
                bool isFileExist = false;
                foreach (DataGridViewRow dgvr in this.dataGridViewStep.Rows)
                {
                    // Rows are matched by file name alone; the cell value is turned into a string
                    // and compared with the saved file's name.
                    string dgvrFileName = dgvr.Cells[this.colStep.Name].Value.ToString();
                    if (file_name == dgvrFileName)
                    {
                        isFileExist = true;
                        // On save-as a matching row is only noted and not selected; on a normal
                        // save the matching cell is selected.
                        if (this._isSaveAs)
                        {
                            break;
                        }
                        dgvr.Cells[this.colStep.Name].Selected = true;
                        break;
                    }
                }

                //若为新文件
                if (!isFileExist)
                {
                    // The flag is true only while Rows.Add runs and is reset straight after it.
                    this._isStepRowAdd = true;
                    this.dataGridViewStep.Rows.Add();
                    this._isStepRowAdd = false;
                    // The new row is the last one, so RowCount - 1 addresses it; its step cell is
                    // selected and then filled with the file name.
                    this.dataGridViewStep.Rows[this.dataGridViewStep.RowCount - 1].Cells[this.colStep.Name].Selected = true;
                    this.dataGridViewStep.Rows[this.dataGridViewStep.RowCount - 1].Cells[this.colStep.Name].Value = file_name;
                }
            }
            else
            {
                // No grid row stands for a file outside the step folder, so the current cell is
                // cleared.
                this.dataGridViewStep.CurrentCell = null;
            }
            // Every successful save is logged together with the current user and the full path.
            Common.LogAction.WriteLine(Common.LogAction.LogType.saveStep, _user, full_path);
        }

        /// <summary>
        /// Returns the version text that is stored with a saved step file and with a started step.
        /// </summary>
        private string GetVersion()
        {
            string ret = string.Empty;
            // BuildTest windows build the text from the build-test resource, ProductVersion, a
            // fixed tag and "(R3)"; every other window type uses ClientVersion unchanged.
            if (_wndType == type.BuildTest)
            {
                ret = string.Format("{0} {1}({2})(R3)", Common.Resource.Resource.buildTest, this.ProductVersion.ToString(), "2023.10.31");
            }
            else
            {
                ret = this.ClientVersion;
            }
            return ret;
        }


        /// <summary>
        /// 获取编辑完成的工步
        /// </summary>
        public Common.Step StartStep
        {
            // btnStart_Click sets _startStep, and StartAfterCheck may later replace it with a copy
            // that has a start BMS ID set. The value is meant to be read once the form has closed
            // with DialogResult.OK.
            get
            {
                return _startStep;
            }
        }

        /// <summary>
        /// 启动按钮，执行编辑工步完成后的启动操作
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy windows start the copy channels; all other windows start the channels
                // selected in the form.
                if (_wndType == type.stepCopy)
                {
                    _listStartChl = this.ListCopyChl;
                }
                else
                {
                    _listStartChl = this.GetSelChl();
                }
                // OnAllpyStart may remove channels from the list it is given. When the list came
                // from GetSelChl, _listStartChl is that same object, so it holds the trimmed list
                // in the checks below.
                if (!OnAllpyStart(_listStartChl))
                {
                    return;
                }

                this.stepListPanelNormal.dataGridView1LoseFouse();
                // The step is rebuilt from the editor here; everything below works on this object.
                Common.Step getStep = GetStep(true);
                // In CommBox mode the backup is always replaced by GetHcBackupTask. That result is
                // null when the file name does not fit its pattern, and then no backup is set up
                // or checked.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CommBox)
                    getStep.BackupParam = GetHcBackupTask(getStep.StepFileName);
                else if (IsSetBackup)
                {
                    getStep.BackupParam = this.BackupParam.Clone(true);
                }
                #region 备份路径存在性检测
                // The backup path is checked only when one of the branches above produced a
                // backup.
                if (getStep.BackupParam != null)
                {
                    if (!CheckBackupPath(getStep.BackupParam))
                    {
                        return;
                    }
                }
                #endregion

                if (!GetFromCap(getStep))
                {
                    return;
                }
                // _startStep is assigned at this point because later steps read it rather than
                // getStep: GetStartSearchBmsBus, called from CheckStartSearchBmsID, looks at
                // _startStep. getStep and _startStep are the same object from here on, so the
                // merges below change _startStep as well.
                this._startStep = getStep;
                getStep.ClientVersion = GetVersion();

                // The checks run in a fixed order, and the first one that returns false ends the
                // start. MergePrt and MergePopUpPrt change the step, so CheckStep validates the
                // merged result and not the step as edited.
                if (!CheckStartSearchBmsID(_listStartChl))
                {
                    return;
                }

                if (!MergePrt(getStep))
                {
                    return;
                }

                if (!CheckLgStart())
                {
                    return;
                }
                if (!CheckBarcode())
                {
                    return;
                }

                if (!CheckQuavilorIsBindMes(_listStartChl))
                {
                    return;
                }

                if (!CheckPrtChl(_listStartChl))
                {
                    return;
                }

                if (!CheckLgApp())
                {
                    return;
                }

                if (!CheckRemark(getStep, _listStartChl))
                {
                    return;
                }

                if (!MergePopUpPrt(getStep))
                {
                    return;
                }

                //校验工步合法性
                if (!CheckStep(getStep, true))
                {
                    return;
                }

                //设置波特率重启
                if ((Common.SystemSet.StartMode)_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.COMMBOX_CXFC)
                {
                    string SetBaudRebootFail = string.Empty;
                    if (!UsrWnd.SetBaudReboot(this._listStartChl, this._startStep, this.Client, ref SetBaudRebootFail))
                    {
                        MessageBox.Show(String.Format(Common.Resource.Resource1.CommBoxSetBaudFail, SetBaudRebootFail), Common.Resource.Resource.error);
                        return;
                    }
                }
                // The form closes only through StartAfterCheck.
                this.StartAfterCheck();
            }
            catch (Exception ex)
            {
                // Any exception is only logged, and the form stays open without starting.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 工步文件名称中带有“循环”字样时，在备份目录下生成当前日期命名的二级目录，
        /// 并在二级目录下按工步文件名称生成下级目录
        /// </summary>
        /// <param name="strStepFileName"></param>
        /// <returns></returns>
        private Common.BackupParam GetHcBackupTask(string strStepFileName)
        {
            // The task is built from BackupParam.Clone(true), and the directories are created only
            // when the method gets as far as returning a task.
            Common.BackupParam backup = this.BackupParam.Clone(true);
            var filename = Path.GetFileNameWithoutExtension(strStepFileName);
            // A blank name, or a name without the marker text, returns null. The caller then sets
            // no backup for the start.
            if (string.IsNullOrWhiteSpace(filename) || filename.IndexOf("循环") < 0)
            {
                Common.LogFile.LogHit(string.Format("工步文件名{0},不包含“循环”字样，不自动添加备份任务", filename));
                return null;
            }
            //set new path
            backup.BackupDir = Path.Combine(backup.BackupDir, DateTime.Now.ToString("yyyy.MM.dd"));
            if (!string.IsNullOrWhiteSpace(backup.RemoteDir))
            {
                backup.RemoteDir = Path.Combine(backup.RemoteDir, DateTime.Now.ToString("yyyy.MM.dd"));
            }
            // Splitting on a single space must give exactly two parts. For "P Q" the task ends in
            // <BackupDir>\<yyyy.MM.dd>\P\Q. "P  Q" has two spaces and splits into three parts, one
            // of them empty, so it returns null.
            var arryFilenames = filename.Trim().Split(' ');
            if (arryFilenames.Count() != 2)
            {
                Common.LogFile.LogHit(string.Format("工步文件名{0},空格数量不为1，不自动添加备份任务", filename));
                return null;
            }
            foreach (var fn in arryFilenames)
            {
                backup.BackupDir = Path.Combine(backup.BackupDir, fn);
                if (!string.IsNullOrWhiteSpace(backup.RemoteDir))
                {
                    backup.RemoteDir = Path.Combine(backup.RemoteDir, fn);
                }
            }
            //create path
            DirectoryInfo dir = new DirectoryInfo(backup.BackupDir);
            // DirectoryInfo.Create does nothing if the directory already exists. An I/O exception
            // from it reaches the catch in btnStart_Click, which only logs it.
            dir.Create();
            if (!string.IsNullOrWhiteSpace(backup.RemoteDir))
            {
                DirectoryInfo dir1 = new DirectoryInfo(backup.RemoteDir);
                dir1.Create();
            }
            return backup;
        }

        /// <summary>
        /// 启动前，检测如果是搜索BmsID，参数是否合法
        /// </summary>
        /// <param name="listChl"></param>
        /// <returns></returns>
        private bool CheckStartSearchBmsID(List<Common.Channel> listChl)
        {
            // Returns true when the start may go on. Every false result has first shown a message,
            // except one caused by an exception, which is only logged.
            try
            {
                if (!_sysConfig.sysSet.IsStartSearchBmsID)
                {
                    return true;
                }
                // An empty channel list blocks the start even when the step ends up not needing a
                // search.
                if (listChl.Count <= 0)
                {
                    MessageBox.Show(Common.Resource.Resource.noStartChl);
                    return false;
                }
                var listCanBusID = GetStartSearchBmsBus();
                bool isUseDBC = false;
                // The search matters only if at least one SMBUS index in the step has DBC signals.
                // Without one the check passes.
                if (listCanBusID.Count > 0)
                {
                    if (listCanBusID.FindIndex(x => x.Item2) != -1)
                    {
                        isUseDBC = true;
                    }
                }
                if (!isUseDBC)
                {
                    return true;
                }
                // Device types are compared by their enum order, so any type that sorts below
                // BTS_6000_1U is refused and shown two messages.
                if (listChl[0].DevType < Common.DevType.type.BTS_6000_1U)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource2.DevUnsupportedFunction, listChl[0].DevType, Common.Resource.Resource.StartSearchBmsID));
                    MessageBox.Show(Common.Resource.Resource.pleaseUpdateZwj);
                    return false;
                }
                // A search start is limited to exactly one channel, so listChl[0] is the only
                // channel checked from here on.
                if (listChl.Count > 1)
                {
                    MessageBox.Show(Common.Resource.Resource.chlTooMuch);
                    return false;
                }
                // The server must return a bus-index map, and its first entry must contain at
                // least one CAN bus index.
                var maps = Common.MySql.GetListBusIndexMap(this._client.SvrIP, listChl);
                if (maps == null || maps.Count <= 0 || maps[0].ListCanBusIndex.Count <= 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.UseBmsSearchNoSerMap, listChl[0].ToString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception blocks the start.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns one (bus index, has signals) pair for each SMBUS bus index in _startStep. The
        /// list is empty when there is no SMBUS entry or an exception occurs, and both callers then
        /// treat the step as having no DBC search.
        /// </summary>
        private List<Tuple<byte, bool>> GetStartSearchBmsBus()
        {
            try
            {
                List<Tuple<byte, bool>> bus = new List<Tuple<byte, bool>>();
                Dictionary<Common.DBC.Type, List<uint>> dic = this._startStep.GetStepBusIndex();
                if (!dic.ContainsKey(Common.DBC.Type.SMBUS))
                {
                    return bus;
                }
                foreach (var item in dic[Common.DBC.Type.SMBUS])
                {
                    bool hasSignal = false;
                    // A bus has signals when some DBC with the same CanID reports a count above
                    // zero and is not an auxiliary channel.
                    if (this._startStep.ListDbc != null && this._startStep.ListDbc.Count > 0
                        && this._startStep.ListDbc.FindIndex(p => p.CanID == item && p.GetAllCount() > 0 && !p.IsAuxChl) != -1)
                    {
                        hasSignal = true;
                    }
                    // The uint index is cast to byte, which keeps only its low 8 bits; for
                    // example, 257 becomes 1.
                    bus.Add(new Tuple<byte, bool>((byte)item, hasSignal));
                }
                return bus;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return new List<Tuple<byte, bool>>();
            }
        }

        /// <summary>
        /// 启动工步前校验
        /// </summary>
        private void StartAfterCheck()
        {
            // Closes the form with DialogResult.OK once the optional BMS ID search has succeeded.
            try
            {
                // Both change flags are cleared before closing, so the step is no longer treated
                // as changed once the start goes ahead.
                this.stepListPanelNormal.IsStepChanged = false;
                this._isStepChanged = false;
                if (_sysConfig.sysSet.IsStartSearchBmsID)
                {
                    bool isContainDBC = false;
                    // The bus list is taken again, this time from the step after MergePrt and the
                    // other merges have run.
                    var listCanBusID = GetStartSearchBmsBus();
                    if (listCanBusID.FindIndex(p => p.Item2) != -1)
                    {
                        isContainDBC = true;
                    }
                    if (isContainDBC)
                    {
                        // Cancelling the search window returns without closing, so the user stays
                        // in the editor.
                        SearchBmsIdWnd searchBmsID = new SearchBmsIdWnd(_client, this._listStartChl, listCanBusID);
                        if (searchBmsID.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        else
                        {
                            // An empty search result is logged and shown as an error, and the form
                            // stays open.
                            if (searchBmsID.ListStartBmsID == null || searchBmsID.ListStartBmsID.Count <= 0)
                            {
                                string log = string.Format(Common.Resource.Resource.SearchIDEmpty);
                                Common.LogFile.LogHit(log);
                                MessageBox.Show(log, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // The ID is set on a clone, and only the first found ID is used.
                            // _startStep is replaced only after every check below passes, so an
                            // abort leaves it as it was.
                            var stepTemp = this._startStep.Clone();
                            stepTemp.SetStartBmsID(searchBmsID.ListStartBmsID[0]);
                            if (!DbcSmbusValidating(true))
                            {
                                return;
                            }
                            // If no DBC signals are left once the step is matched to the found ID,
                            // the user must confirm; a Yes is logged and the start goes on.
                            if (Common.Grouping.GetAllDbcSignalCount(stepTemp.ListDbc) <= 0)
                            {
                                if (MessageBox.Show(Common.Resource.Resource.MatchBmsIdSignalEmpty, Common.Resource.Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                                {
                                    return;
                                }
                                else
                                {
                                    Common.LogFile.LogHit("将搜索结果与工步文件DBC匹配, 剔除搜索结果ID之外的信号后, 信号个数为0，继续启动测试。");
                                }
                            }
                            this._startStep = stepTemp;
                        }
                    }
                }
                // Close comes first, then DialogResult is set to OK; the caller reads StartStep
                // after this.
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns false, after a message, as soon as one checked barcode row breaks the "#UP#"
        /// remark rules.
        /// </summary>
        private bool CheckLgApp()
        {
            // This check applies only to BELVATOR or QH11 in a BuildTest window; everything else
            // passes.
            if (_sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.LG && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.QH11)
            {
                return true;
            }
            if (this._wndType != StepEdit.type.BuildTest)
            {
                return true;
            }
            // listChs holds the test names accepted so far, in row order, so that later rows can
            // be checked for repeats.
            List<string> listChs = new List<string>();
            foreach (DataGridViewRow dgvr in this.dataGridViewBarcode.Rows)
            {
                // Only rows whose check cell is ticked are inspected; their remark is trimmed and
                // upper-cased before it is parsed.
                if ((bool)dgvr.Cells[this.colBarcodeCheck.Name].Value)
                {
                    StepChl sc = (StepChl)dgvr.Cells[this.colBarcodeChl.Name].Value;
                    Common.Channel chl = sc.Chl;
                    string strRemark = dgvr.Cells[this.colRemark.Name].Value.ToString().Trim().ToUpper();
                    if (strRemark.IndexOf("#UP#") >= 0)
                    {
                        // "#UP#" must end the remark: the text from its first occurrence to the
                        // end must be exactly "#UP#". "3.6V #UP#" passes; "3.6V #UP# X" fails.
                        if (strRemark.Substring(strRemark.IndexOf("#UP#")).Trim() != "#UP#")
                        {
                            MessageBox.Show(String.Format(Common.Resource.Resource1.upPosErr, chl.ToString(false)));
                            return false;
                        }
                        // The test name is the text in front of the marker. It must not be blank
                        // and must end with "V". Because the remark was upper-cased, "3.6v" is
                        // accepted as "3.6V".
                        string str = strRemark.Substring(0, strRemark.IndexOf("#UP#")).Trim();
                        if (String.IsNullOrWhiteSpace(str))
                        {
                            MessageBox.Show(String.Format(Common.Resource.Resource1.upTestNameEmpty, chl.ToString(false)));
                            return false;
                        }
                        if (str.Substring(str.Length - 1) != "V")
                        {
                            MessageBox.Show(String.Format(Common.Resource.Resource1.upNoV, chl.ToString(false)));
                            return false;
                        }
                        // A name that was already used in an earlier row is rejected.
                        for (int i = 0; i < listChs.Count; i++)
                        {
                            if (listChs[i] == str)
                            {
                                MessageBox.Show(String.Format(Common.Resource.Resource2.upTestNameRepeated, this.ListSelChl[i].ToString(false), chl.ToString(false)));
                                return false;
                            }
                        }
                        listChs.Add(str);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when "#UP#" appears in any letter case with non-blank text in front of it;
        /// unlike CheckLgApp, it does not check what follows the marker.
        /// </summary>
        private bool CheckApp(string str)
        {
            int index = str.ToUpper().IndexOf("#UP#");
            if (index < 0)
            {
                return false;
            }
            if (String.IsNullOrWhiteSpace(str.Substring(0, index).Trim()))
            {
                return false;
            }
            return true;
        }

        #region 启动工步前检查


        /// <summary>
        /// 启动工步前检查
        /// </summary>
        /// <returns></returns>
        private bool OnAllpyStart(List<Common.Channel> listChl)
        {
            // DBC/SMBUS validation always runs first. The argument is the inverse of the
            // BMS-ID-search setting.
            if (!this.DbcSmbusValidating(!_sysConfig.sysSet.IsStartSearchBmsID))
            {
                return false;
            }

            //轮循工步需要判断是否选择了拷贝通道
            if (_wndType == type.stepCopy)
            {
                // Copy windows only need at least one copy channel; the save and channel checks
                // further down apply to BuildTest windows.
                if (this.ListCopyChl.Count <= 0)
                {
                    MessageBox.Show(Common.Resource.Resource.copyChlEmpty);
                    return false;
                }
            }
            else if (_wndType == type.BuildTest)
            {
                // Unsaved edits are handled by AutoSaveFileType. In AskSave mode, a No answer
                // cancels the start. In ManulSave mode, Yes saves, No starts without saving, and
                // Cancel stops. AutoSave mode always saves.
                bool isSave = false;//是否保存工步文件(自动保存/弹窗是否保存)
                if (this._isStepChanged || this.stepListPanelNormal.IsStepChanged)//工步是否发生改变
                {
                    if (_sysConfig.sysSet.AutoSaveFileType == Common.SystemSet.AutoSaveFile.AskSave)//询问保存工步文件
                    {
                        if (MessageBox.Show(Common.Resource.Resource.stepFileChangedStart, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)//选择不保存工步文件，直接return
                        {
                            return false;
                        }
                    }
                    else if (_sysConfig.sysSet.AutoSaveFileType == Common.SystemSet.AutoSaveFile.ManulSave)//手动保存工步文件
                    {
                        DialogResult dr = MessageBox.Show(Common.Resource.Resource.stepFileChangedSave, Common.Resource.Resource.ask, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Cancel)
                        {
                            return false;
                        }
                        if (dr == DialogResult.Yes)
                        {
                            isSave = true;
                        }
                    }
                    else if (_sysConfig.sysSet.AutoSaveFileType == Common.SystemSet.AutoSaveFile.AutoSave)//自动保存工步文件
                    {
                        isSave = true;
                    }
                }
                if (isSave)
                {
                    // A failed save stops the start.
                    if (!SaveStep(false))
                    {
                        return false;
                    }
                }

                if (listChl.Count <= 0)
                {
                    MessageBox.Show(Common.Resource.Resource.noStartChl);
                    return false;
                }
                ///删除已经启动或者不允许离线启动的通道
                string strError = string.Empty;
                List<Common.Channel> channelRemove = new List<Common.Channel>();
                // A channel cannot be started if it is offline, its work type does not allow a
                // start, or it is locked. Such channels are gathered into a comma-separated list
                // for one prompt.
                foreach (Common.Channel channel in listChl)
                {
                    if (!channel.IsOnline || !Common.WorkType.AllowStart(channel.WorkTypee) || channel.Locked)
                    {
                        if (channelRemove.Count > 0)
                        {
                            strError += ",";
                        }
                        if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                        {
                            // In Quavilor mode, channels are named by their 1-based position in
                            // _listChl, not by their own text.
                            strError += (_listChl.IndexOf(channel) + 1).ToString();
                        }
                        else
                        {
                            strError += channel.ToString(false);
                        }
                        channelRemove.Add(channel);
                    }
                }
                // The prompt defaults to No. Yes drops the listed channels and starts the rest; No
                // stops. For example, if channels 3 and 5 are offline in Quavilor mode, the prompt
                // shows "3,5".
                if (channelRemove.Count > 0 && MessageBox.Show(String.Format(Common.Resource.Resource1.chlCanNotStart, strError), Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return false;
                }

                //不允许启动的通道移除
                foreach (Common.Channel channel in channelRemove)
                {
                    // Removing a channel from listChl changes the caller's list, so the dropped
                    // channels never reach the checks in btnStart_Click.
                    listChl.Remove(channel);
                }
            }

            //重复条码-检查
            for (int i = 0; i < listChl.Count; i++)
            {
                // Every ordered pair is compared, with blank barcodes skipped and surrounding
                // spaces trimmed. Only the first duplicate pair found is reported before the start
                // stops.
                for (int j = 0; j < listChl.Count; j++)
                {
                    if (i != j && !string.IsNullOrWhiteSpace(listChl[i].Barcode.Trim()) && listChl[i].Barcode.Trim() == listChl[j].Barcode.Trim())
                    {
                        if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
                        {
                            // In Quavilor mode both channels are named by their 1-based position
                            // in _listChl, as in the offline-channel list.
                            MessageBox.Show(string.Format(Common.Resource.Resource2.barcodeRepeated, _listChl.IndexOf(listChl[i]) + 1, _listChl.IndexOf(listChl[j]) + 1));
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Common.Resource.Resource2.barcodeRepeated, listChl[i].ToString(false), listChl[j].ToString(false)));
                        }
                        return false;
                    }
                }
            }


            // The backup checkbox is read at this point. When it is ticked, the backup control
            // must accept its input, and its BackupParam is then stored in _backupParam.
            _isSetBackup = this.checkBoxBackup.Checked;
            //设置数据备份
            if (_isSetBackup)
            {
                if (!this._backup.OnApply())
                {
                    return false;
                }
                this._backupParam = this._backup.BackupParam;
            }
            return true;
        }
        /// <summary>
        /// Merges protection settings into the step in a fixed order. Returns false, after a
        /// message, when a setting combination is refused, loading fails, or a control-step merge
        /// fails.
        /// </summary>
        private bool MergePrt(Common.Step step)
        {
            // Sub-step windows are returned unchanged.
            if (_wndType == type.SubStep)
            {
                return true;
            }

            //单通道启动加载保护
            if ((Common.SystemSet.StartMode.Other == this._sysConfig.sysSet.StartModee && Common.SystemSet.AdvancedType.SingleChannelStartProtectSetValue == this._sysConfig.sysSet.PrtWhenSingleStartt)
                || (Common.SystemSet.StartMode.Unuse == this._sysConfig.sysSet.StartModee && Common.SystemSet.AdvancedType.SingleChannelStartProtectValue == this._sysConfig.sysSet.PrtWhenSingleStartt))
            {
                MessageBox.Show(Common.Resource.Resource.loadAtlPrtModeErr);
                return false;
            }

            Common.StepAtlPrt atlPrtWhenSingle = null;
            // For either single-channel protection setting, the protection file is loaded for a
            // device UID made from the device type and ID. The set-value option uses the second
            // (old) record; the value option uses the first. When single-channel protection is
            // off, an empty StepAtlPrt is used instead.
            if (this._sysConfig.sysSet.PrtWhenSingleStartt != Common.SystemSet.AdvancedType.SingleChannelStartProtectNone)
            {
                Common.StepAtlPrt atlPrt, atlPrtOld;
                string msg;
                uint devUid = Common.ValueValidate.MakeDevUid((byte)this._devType, this._devID);
                if (!Common.XmlProtect.LoadAtlPrt(this._sysConfig.AtlPrtApplyToAll, devUid.ToString(), out atlPrt, out atlPrtOld, out msg, false))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.loadAtlPrtFailed, Common.XmlProtect.ErrCode));
                    return false;
                }
                if (_sysConfig.sysSet.PrtWhenSingleStartt == Common.SystemSet.AdvancedType.SingleChannelStartProtectSetValue)
                    atlPrtWhenSingle = atlPrtOld;
                else if (_sysConfig.sysSet.PrtWhenSingleStartt == Common.SystemSet.AdvancedType.SingleChannelStartProtectValue)
                    atlPrtWhenSingle = atlPrt;
            }
            else//工步里自带保护
            {
                atlPrtWhenSingle = new Common.StepAtlPrt();
            }

            // The N2 group list is kept only for ALDETOR projects.
            if (!Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
            {
                atlPrtWhenSingle.Atl.Safe.ListN2Group.Clear();
            }

            // For the start modes listed here, the control-step merge handler may add steps; a
            // non-blank error string from it stops the start.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.UNE
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.ZFRJMProject
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QH10
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Other_T
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.QH12
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Other
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AMODULELINESCANNER
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Cat_Foshan
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Cat_Weihai)
            {
                if (this.StepEditstartMergeCtrlStep != null)
                {
                    string err = this.StepEditstartMergeCtrlStep(step);
                    if (!string.IsNullOrWhiteSpace(err))
                    {
                        MessageBox.Show(err, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }

            // With CATL steps on, the auto line adds its control steps; a failed add stops the start.
            if (this.EnableCatlStep && this.StepEditstartMergeCtrlStepCatl != null && !this.StepEditstartMergeCtrlStepCatl(step))
            {
                return false;
            }

            if (Common.DevType.Is4SNormal(_devType))
            {
                // For 4S-normal devices, isNotPrtSave is true only in step-reset windows that did
                // not load the step from XML.
                bool isNotPrtSave = _wndType == type.stepReset;
                if (_isLoadXml)
                {
                    isNotPrtSave = false;
                }

                step.MergeWholePrt(_sysConfig.sysSet, isNotPrtSave);
            }

            // The CC/CV range comes from the first start channel's parallel ranges; with no
            // channels, it is skipped.
            if (_listStartChl.Count > 0)
            {
                step.SetCCCVRange(_sysConfig.sysSet, _listStartChl[0].ListParalRange);
            }

            // The step's own protection is merged first, with the last flag false. The merge of
            // atlPrtWhenSingle follows and is passed _enableAldetorStep.
            if (step.AtlPrt != null)
            {
                step.MergeAtlPrt(step.AtlPrt, _sysConfig.sysSet, this._currRange, false);
            }
            // SetStepLimit changes atlPrtWhenSingle.Atl before it is merged, so the limits it
            // derives in PHEV mode are part of that merge.
            SetStepLimit(step, atlPrtWhenSingle.Atl);
            //以下合并功能控制的时候全部由atlPrtWhenSingle来控制，atlPrt.Atl里除Safe以外的都是初始化默认值，不适合继续合并
            if (atlPrtWhenSingle != null)
            {
                step.MergeAtlPrt(atlPrtWhenSingle, _sysConfig.sysSet, this._currRange, this._enableAldetorStep);
            }

            //将需要全局全控的工步类型的保护列表进行合并，必须在atlPrt全局保护后进行合并，MergeAtlPrt不会主动修改此列表
            step.MergeStepGlobalPrt();

            return true;
        }
        /// <summary>
        /// Only in PHEV mode, moves the whole-step protection limits to the extremes found in the
        /// steps, widened by the configured deviations; the values are changed in wholePrt.Whole.
        /// </summary>
        private void SetStepLimit(Common.Step step, Common.StepAtlPrtItem wholePrt)
        {
            if (_sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.PHEV)
            {
                return;
            }

            List<string> listVolt = new List<string>();
            List<string> listCurrC = new List<string>();
            List<string> listCurrDC = new List<string>();
            #region 从工步获取
            // Voltages come from both the limit and cutoff fields of every step; currents come
            // only from the limit field, split between charge and discharge steps.
            foreach (Common.StepItem item in step.ListStep)
            {
                #region 电压
                if (!string.IsNullOrWhiteSpace(item.Limit.limitVolt))
                {
                    listVolt.Add(item.Limit.limitVolt);
                }

                if (!string.IsNullOrWhiteSpace(item.Limit.cutoffVolt))
                {
                    listVolt.Add(item.Limit.cutoffVolt);
                }
                #endregion
                if (Common.StepType.IsCharge(item.StepTypee))
                {
                    listCurrC.Add(item.Limit.limitCurr);
                }
                else if (Common.StepType.IsDisCharge(item.StepTypee))
                {
                    listCurrDC.Add(item.Limit.limitCurr);
                }
            }
            #endregion

            #region 修改电压上限
            if (listVolt != null && listVolt.Count > 0 && !string.IsNullOrWhiteSpace(wholePrt.Whole.prtDeviationVoltH))
            {
                // The voltage upper limit is the highest step voltage plus the deviation. For
                // example, steps at 4200 and 2800 with a deviation of 50 give 4250.
                wholePrt.Whole.prtVoltH = CombPrt(listVolt.Max(s => PrtValue(s)).ToString(), wholePrt.Whole.prtDeviationVoltH, true);
            }
            #endregion
            #region 修改电压下限
            if (listVolt != null && listVolt.Count > 0 && !string.IsNullOrWhiteSpace(wholePrt.Whole.PrtDeviationVoltL))
            {
                // The voltage lower limit is the lowest step voltage minus the deviation. For the
                // same steps with a deviation of 100, this gives 2700.
                wholePrt.Whole.prtVoltL = CombPrt(listVolt.Min(s => PrtValue(s)).ToString(), wholePrt.Whole.PrtDeviationVoltL, false);
            }
            #endregion
            #region 修改充电电流上限
            if (listCurrC != null && listCurrC.Count > 0 && !string.IsNullOrWhiteSpace(wholePrt.Whole.prtDeviationCurrH))
            {
                // The charge current upper limit is the highest charge-step current plus the
                // deviation.
                wholePrt.Whole.prtCurrH = CombPrt(listCurrC.Max(s => PrtValue(s)).ToString(), wholePrt.Whole.prtDeviationCurrH, true);
            }
            #endregion
            #region 修改放电电流下限
            if (listCurrDC != null && listCurrDC.Count > 0 && !string.IsNullOrWhiteSpace(wholePrt.Whole.PrtDeviationCurrL))
            {
                // The discharge lower limit is the negated sum of the largest discharge current
                // and the deviation. For example, 10000 and 20000 with a deviation of 500 give
                // "-20500".
                wholePrt.Whole.prtCurrL = "-" + CombPrt(listCurrDC.Max(s => PrtValue(s)).ToString(), wholePrt.Whole.PrtDeviationCurrL, true);
            }
            #endregion
        }

        /// <summary>
        /// Parses both strings as integers, with unparseable text counting as 0. It returns their
        /// sum when bAdd is true and otherwise step minus whole; for example, ("4200", "50", false)
        /// gives "4150".
        /// </summary>
        private string CombPrt(string strStep, string strWhole, bool bAdd)
        {
            string strRet = string.Empty;
            try
            {
                int step = 0, whole = 0;
                int.TryParse(strStep, out step);
                int.TryParse(strWhole, out whole);
                if (bAdd)
                {
                    strRet = (step + whole).ToString();
                }
                else
                {
                    strRet = (step - whole).ToString();
                }
                return strRet;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CombPrt" + ex.ToString());
                return strRet;
            }
        }
        /// <summary>
        /// Text that is not an integer, including decimals such as "4.2", becomes 0. In Max and Min
        /// above, such an entry therefore counts as 0 and can become the minimum.
        /// </summary>
        private static int PrtValue(string str)
        {
            int value = 0;
            int.TryParse(str, out value);
            return value;
        }
        private bool MergePopUpPrt(Common.Step step)
        {
            // Only BuildTest windows in one start mode use popup protection; all other cases pass
            // unchanged.
            if (_wndType != type.BuildTest)
            {
                return true;
            }
            if (_sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.NINGDE)
            {
                return true;
            }

            Steps.PopUp.PopUpWnd popupWnd = new Steps.PopUp.PopUpWnd(_sysConfig.sysSet.PopUp);
            // The popup window is shown only while _popupParam is null. Its result is kept, so
            // later start attempts from the same form reuse it without asking again. Cancelling
            // stops the start.
            if (this._popupParam == null)
            {
                popupWnd.MultCap = step.MultCap;
                popupWnd.Client = this.Client;
                popupWnd.CheckPwd = this.OnCheckPwd;
                if (popupWnd.ShowDialog() == DialogResult.OK)
                {
                    this._popupParam = popupWnd.PopupResult;
                }
                else
                {
                    return false;
                }
            }

            double multCap = 0;
            // An unparseable MultCap becomes 0.
            double.TryParse(step.MultCap, out multCap);
            string tempHigh = string.Empty;
            List<Tuple<int, Common.StepType.type, Common.PopupParam.type, Common.SysStepLimit.type>> conflict = new List<Tuple<int, Common.StepType.type, Common.PopupParam.type, Common.SysStepLimit.type>>();
            foreach (Common.StepItem item in step.ListStep)
            {
                // Each step is checked with the temperature from the latest earlier
                // temperature-control or set-temperature step. tempHigh is updated after the
                // check, so a step never sees its own value.
                conflict.AddRange(CheckPopupConflict(item, multCap, tempHigh));
                //为了以后，工步中存在需要控制时长的满足条件问题，加入的
                if (item.StepTypee == Common.StepType.type.TempCtrl)
                {
                    if (item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempMinus_TimeLeave_UA
                        || item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempMinus_TimeMet_EndStep
                        || item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempPlus_TimeLeave_UA
                        || item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempPlus_TimeMet_EndStep)
                    {
                        tempHigh = item.Limit.ctrlValue.TempCtrlF.ToString();
                    }
                }
                if (item.StepTypee == Common.StepType.type.SetTempChg || item.StepTypee == Common.StepType.type.SetTempDChg)
                {
                    tempHigh = item.Limit.ctrlValue.TempCtrlF.ToString();
                }
            }

            if (conflict.Count > 0)
            {
                string conflictReport = Common.Resource.Resource.popupConflictTip + "\n\n";
                int n = 0;
                foreach (var item in conflict)
                {
                    // At most 30 conflicts are listed; the 31st adds "..." in its place and ends
                    // the list.
                    if (n++ >= 30)
                    {
                        conflictReport += "...";
                        break;
                    }
                    // Time conflicts use their own message; every other conflict names the limit
                    // type that clashes.
                    if (item.Item4 == Common.SysStepLimit.type.Time)
                    {
                        conflictReport += string.Format(Common.Resource.Resource2.StepTimeExisted, item.Item1, Common.StepType.Text(item.Item2) + "\t") + "\n";
                    }
                    else
                    {
                        conflictReport += string.Format(Common.Resource.ResourceN.StepParamConflict, item.Item1, Common.StepType.Text(item.Item2) + "\t", Common.SysStepLimit.Text(item.Item4)) + "\n";
                    }
                }
                conflictReport += "\n";
                conflictReport += Common.Resource.Resource.IgnoreSend;
                // The warning defaults to No, which stops the start. Yes goes on only if the
                // password check passes.
                if (MessageBox.Show(conflictReport, Common.Resource.Resource.warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (!OnCheckPwd(true))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // tempHigh is reset so that the merge pass walks the steps with the same carried
            // temperature as the conflict pass.
            tempHigh = string.Empty;
            foreach (Common.StepItem item in step.ListStep)
            {
                // All 11 popup parameter types (0 to 10) are merged into every step, so
                // ListChecked and ListItems must each have at least 11 entries.
                for (int i = 0; i < 11; i++)
                {
                    MergeSinglePopUpPrt(item, multCap, (Common.PopupParam.type)i, _popupParam.ListChecked[i], _popupParam.ListItems[i], tempHigh);
                }
                if (item.StepTypee == Common.StepType.type.TempCtrl)
                {
                    if (item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempMinus_TimeLeave_UA
                        || item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempMinus_TimeMet_EndStep
                        || item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempPlus_TimeLeave_UA
                        || item.Limit.ctrlValue.ControlType == Common.ControlStep.CtrlType.TempPlus_TimeMet_EndStep)
                    {
                        tempHigh = item.Limit.ctrlValue.TempCtrlF.ToString();
                    }
                }
                if (item.StepTypee == Common.StepType.type.SetTempChg || item.StepTypee == Common.StepType.type.SetTempDChg)
                {
                    tempHigh = item.Limit.ctrlValue.TempCtrlF.ToString();
                }
            }
            return true;
        }
        #endregion
    }
}
