/*
 * Runs the step-file and DBC-file buttons of this control: new, save, save as, copy and delete,
 * plus the recent-file history and the adding, deleting and renumbering of step rows. Each button
 * handler first checks m_bStepFileListMode. When it is set, the handler works on .njob step files
 * through stepsParamsCheck, saveStepFile and loadStepFile. Otherwise it acts only when
 * tabControlMain is on its third tab (index 2), and then hands the work to the winFormManageDBC
 * window held in winLastForm. Save-type actions check permission first, unless the mode is
 * BuildTest and m_bGetBTSCPopedomCode is false; in that case chosen paths are checked with
 * IsWorkPath instead. m_dataAdv and m_stepTCfg are parallel lists that must stay the same length
 * and order for the row methods to index them together.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace PridaLix
{
    //设置存储文件工程筛选结果步骤保存模块
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region 增加[工步保存],[工步另存为],[工步删除],[工步复制]按钮
        /// <summary>
        /// Shared body of the copy and save-as buttons. bCopyFlg picks the dialog title in step
        /// mode, and nSaveType 3 instead of 2 in DBC mode. The step path runs permission, then
        /// validation, then the file dialog loop, then save, then reload, then history.
        /// </summary>
        private void btnStepFileEdit(bool bCopyFlg)
        {
            #region 菜单权限
            // The permission check is skipped only for BuildTest mode without
            // m_bGetBTSCPopedomCode. That case is instead limited to non-work paths inside the
            // dialog loop below.
            if (mainForm.m_eShowMode != EnumShowMode.eShowMode_BuildTest || m_bGetBTSCPopedomCode)
            {
                if (!bSaveStepFilePopedom())
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                    return;
                }
            }
            #endregion
            if (m_bStepFileListMode)//工步文件存储模块
            {
                bool isParamsOk = false;
                // Both checks are computed before the combined test, so each one runs even when
                // the other fails.
                bool isFileParamOk = bCheckFileParam();

                isParamsOk = stepsParamsCheck(true, false, true, false);
                if (isFileParamOk && isParamsOk)
                {
                    // 这里要保存工步文件了
                    bool bNeedSaveAs = false;
                    string oldSaveName = "";
                    string currPath = "";//rootpath+projectpath
                    currPath = getRootProjectPath();
                    // A current file that does not end in .njob, including an empty one, gets the
                    // default name StepFile1. Otherwise its last path segment is suggested.
                    if (!m_currStepFile.EndsWith(".njob"))
                    {
                        bNeedSaveAs = true;
                    }
                    else
                    {
                        // Example: "D:\proj\a\test.njob" splits into [D:, proj, a, test.njob], so
                        // tmpName becomes "test.njob".
                        string[] pathSplitRes = m_currStepFile.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                        int pathToNameCount = pathSplitRes.Length;
                        string tmpName = pathSplitRes[pathToNameCount-1];
                        if (tmpName.EndsWith(".njob"))
                        {
                            oldSaveName = tmpName;
                        }
                    }
                    string saveFilePath = "";
                    // Repeats only when the restricted BuildTest mode picked a path that
                    // IsWorkPath accepts. Cancelling the dialog returns without saving anything.
                    while (true)//错误选择工步文件路径提示后重新选择
                    {
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        string saveDlgTitle = bCopyFlg ? multLangMng.GetLangStr(EnumLangID.BuildTest_CopyHit) : multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsStepFile);
                        saveDialog.Title = saveDlgTitle;// save step 应该区分为另存为与另保存
                        #region 菜单权限
                        if (mainForm.m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode)
                        {
                            // In the restricted mode the dialog always starts at D:\ instead of
                            // the project folder.
                            currPath = @"D:\";
                        }
                        #endregion
                        saveDialog.InitialDirectory = currPath;
                        if (bNeedSaveAs)
                        {
                            saveDialog.FileName = "StepFile1";
                        }
                        else
                        {
                            saveDialog.FileName = oldSaveName;
                        }
                        string saveFilter = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                        // Filter entries are description|pattern pairs for .njob, .sdu and .000.
                        // Each description is prefixed with the same localized step-file label.
                        saveFilter += " BTS9系列(*.njob)|*.njob|";
                        saveFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                        saveFilter += " arbin格式(*.sdu)|*.sdu|";
                        saveFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                        saveFilter += " maccor格式(*.000)|*.000||";
                        saveDialog.Filter = saveFilter;
                        if (saveDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        saveFilePath = saveDialog.FileName;
                        #region 菜单权限
                        if (mainForm.m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode && IsWorkPath(saveFilePath))
                        {
                            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_UnLoginSavePathError));
                            continue;
                        }
                        else
                        {
                            break;
                        }
                        #endregion
                    }
                    // The file is written and then reloaded from disk. It enters the history only
                    // if loadStepFile reports success.
                    saveStepFile(saveFilePath, true);
                    txtProjectNameInputEdit(true);
                    if (loadStepFile(saveFilePath))
                    {
                        addStepFileToHistory(saveFilePath);
                    }
                }
            }
            else
            {
                // The DBC branch acts only on the third tab. It assumes the last opened form there
                // is a winFormManageDBC, and the cast throws otherwise.
                if (tabControlMain.SelectedIndex == 2)
                {
                    byte nSaveType = 2;
                    if (bCopyFlg)
                    {
                        nSaveType = 3;
                    }
                    string currPath = "";//rootpath+projectpath
                    currPath = getRootProjectPath();
                    winFormManageDBC currWindow = (winFormManageDBC)winLastForm;
                    //	事先判断当前DBC名和打开的是否一致
                    //	不一致时才做另存为处理
                    bool doCopyDBCFileRes = false;
                    // A temp path ending in .dbc is passed as the existing file name. Otherwise an
                    // empty name is passed, so SaveDBCFile gets no current file.
                    if (currWindow.strDBCPathTmp.EndsWith(".dbc"))
                    {
                        doCopyDBCFileRes = currWindow.SaveDBCFile(nSaveType, true, currWindow.strDBCPathTmp, currPath);
                    }
                    else
                    {
                        doCopyDBCFileRes = currWindow.SaveDBCFile(nSaveType, true, "", currPath);
                    }      

                    // A failed or cancelled DBC save stops here, before any session binding or
                    // list refresh.
                    if (!doCopyDBCFileRes)
                    {
                        return;
                    }
                    // In session mode the edit flag is raised before binding. A failed
                    // BindToStepSession leaves the list unrefreshed.
                    if (m_bCurIsSession)
                    {
                        m_bDBCSessionEdit = true;
                        if (!currWindow.BindToStepSession())
                        {
                            return;
                        }
                    }
                    UpdateDBCFileList(true, true);
                    if (!m_bCurIsSession)
                    {
                        // Re-highlights the selected row after the refresh: the current row gets
                        // m_clkRowBackColor, the previous row gets m_defRowBackColor back, and the
                        // current row becomes the new last row.
                        if (m_nDBCFileListCurrRow >= 0 && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                        {
                            listView_DBCFileList.Items[m_nDBCFileListCurrRow].BackColor = m_clkRowBackColor;
                            if (m_nDBCFileListLastRow >= 0 && m_nDBCFileListLastRow != m_nDBCFileListCurrRow && m_nDBCFileListLastRow < listView_DBCFileList.Items.Count)
                            {
                                listView_DBCFileList.Items[m_nDBCFileListLastRow].BackColor = m_defRowBackColor;
                            }
                            m_nDBCFileListLastRow = m_nDBCFileListCurrRow;
                        }
                    }
                    else
                    {
                        // In session mode the variables are refreshed and only the previous row's
                        // color is reset. The current row is not recolored here.
                        currWindow.FresshDBCVarSession();
                        if (m_nDBCFileListCurrRow >= 0 && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                        {
                            
                            if (m_nDBCFileListLastRow >= 0 && m_nDBCFileListLastRow != m_nDBCFileListCurrRow && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                            {
                                listView_DBCFileList.Items[m_nDBCFileListLastRow].BackColor = m_defRowBackColor;
                            }
                            m_nDBCFileListLastRow = m_nDBCFileListCurrRow;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Starts a new step file. If rows exist, the user chooses Yes (save first), No (drop the
        /// current file name) or Cancel. All step data is then cleared and default steps and record
        /// settings are added.
        /// </summary>
        private void btnCreateStepFile_Click(object sender, EventArgs e) // [新建工步]
        {
            #region 设置存储文件工程筛选结果步骤
            // Blocked while m_bResetStep is set, the same as the delete button.
            if (m_bResetStep)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ResetStepNotAllowModiFile));
                return;
            }
            #endregion
            if (m_bStepFileListMode)//工步文件存储模块
            {
                #region 创建工步文件步骤
                bHasSaveName = false;//记录当前工步文件路径名是否已被保存过可以直接保存
                // With no rows there is nothing to save, so no question is asked and the clearing
                // below runs directly.
                if (m_dataAdv.Count > 0)//当前无数据则不存储
                {
                    DialogResult saveRes;
                    saveRes = MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsHit), "", MessageBoxButtons.YesNoCancel);
                    if (saveRes == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (saveRes == DialogResult.Yes)
                    {
                        #region 菜单权限
                        if (mainForm.m_eShowMode != EnumShowMode.eShowMode_BuildTest || m_bGetBTSCPopedomCode)
                        {
                            if (!bSaveStepFilePopedom())
                            {
                                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                                return;
                            }
                        }
                        #endregion
                        // 新建工步时替换当前工步必须先存储当前工步
                        bool isParamsOk = false;
                        bool isFileParamOk = bCheckFileParam();
                        isParamsOk = stepsParamsCheck(true, false, true, false);
                        if (isFileParamOk && isParamsOk)
                        {
                            // An empty m_currStepFile means the data has never been saved, so a
                            // name must be obtained first.
                            if ("" == m_currStepFile)
                            {
                                if ("" != m_strRootPath && "" != m_strProjectName)
                                {
                                    // input name
                                    string inputRes = InputDataBox.Input(multLangMng.GetLangStr(EnumLangID.BuildTest_CreateHit), multLangMng.GetLangStr(EnumLangID.BuildTest_InputTip), "*.njob", "CancelReturnValue");
                                    if ("" == inputRes || !inputRes.EndsWith(".njob"))
                                    {
                                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_StepFileName) + multLangMng.GetLangStr(EnumLangID.Include_Log_ERROR), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                    if ("CancelReturnValue" == inputRes)
                                    {
                                        return;
                                    }
                                    // The pieces are joined with no separator added, so root and
                                    // project strings must already end with their own separators.
                                    m_currStepFile = m_strRootPath + m_strProjectName + inputRes;
                                    saveStepFile(m_currStepFile, false);
                                }
                                else
                                {
                                    // 这里要保存工步文件
                                    SaveFileDialog saveDialog = new SaveFileDialog();
                                    saveDialog.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveFile);
                                    saveDialog.FileName = multLangMng.GetLangStr(EnumLangID.BuildTest_ComplexStepFile) + "1";
                                    string saveFilter = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                                    saveFilter += " BTS9系列(*.njob)|*.njob|";
                                    saveFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                                    saveFilter += " arbin格式(*.sdu)|*.sdu|";
                                    saveFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                                    saveFilter += " maccor格式(*.000)|*.000||";
                                    saveDialog.Filter = saveFilter;
                                    if (saveDialog.ShowDialog() != DialogResult.OK)
                                    {
                                        return;
                                    }

                                    m_currStepFile = saveDialog.FileName;
                                    saveStepFile(m_currStepFile, true);
                                }
                            }
                            else
                            {
                                saveStepFile(m_currStepFile, true);
                            }
                        }
                        else
                        {
                            // Validation failure aborts the whole new-file action, so the current
                            // steps are not cleared.
                            return;
                        }
                    }
                    else if (saveRes == DialogResult.No)
                    {
                        // 不保存当前工步文件直接新建
                        m_currStepFile = "";
                        bHasSaveName = false;//记录当前工步文件路径名是否已被保存过可以直接保存
                    }
                }
                // Clears steps, test info, custom variables and message/DBC settings before the
                // defaults are added. The order puts the defaults on an empty configuration.
                cleanAllStepCfg();
                cleanTestInfo();
                cleanAddConstomVarAndNGS();	
                cleanMsgSubPackTAddSAndDBCFiles();
                // After choosing No, m_currStepFile is empty, and addStepFileToHistory ignores
                // empty paths.
                addStepFileToHistory(m_currStepFile);
                txtProjectNameInputEdit(true);
                AddDefaultSteps(); // 调用新增default步骤
                AddDefaultRecordFileData();//添加默认记录文件设置
                #endregion
            }
            else
            {
                // DBC mode creates a new DBC file in the project folder instead of resetting
                // steps.
                if (tabControlMain.SelectedIndex == 2)
                {
                    //	先保存设置文件权限
                    bool bRenameChgDBCSenset = false;
                    #region 菜单权限
                    if (mainForm.m_eShowMode != EnumShowMode.eShowMode_BuildTest || m_bGetBTSCPopedomCode)
                    {
                        // bRenameChgDBCSenset stays false in restricted BuildTest mode, because
                        // the permission check is not run there. The flag is passed on to
                        // CreateNewDBCFile.
                        bRenameChgDBCSenset = bSaveStepFilePopedom();
                    }
                    #endregion
                    winFormManageDBC currWindow = (winFormManageDBC)winLastForm; 
                    string currPath = "";//rootpath+projectpath
                    currPath = getRootProjectPath();
                    bool createNewDBCFileRes = currWindow.CreateNewDBCFile(currPath, bRenameChgDBCSenset);
                    if (!createNewDBCFileRes)
                    {
                        return;
                    }
                    // Refreshes the DBC list so the new file appears; false is passed, unlike the
                    // true used after a save.
                    listView_DBCFileListFresh(false);
                }
            }
        }

        /// <summary>
        /// Deletes the selected step file or DBC file from disk and removes it from the project
        /// lists. Unlike saving, permission is checked in every mode.
        /// </summary>
        private void btnDelStepFile_Click(object sender, EventArgs e)
        {
            #region 设置存储文件工程筛选结果步骤
            if (m_bResetStep)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ResetStepNotAllowModiFile));
                return;
            }
            #endregion
            #region 菜单权限
            if (!bDeleteStepPopedom())
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                return;
            }
            #endregion
            if (m_bStepFileListMode)//工步文件存储模块
            {
                // A row index outside the file list does nothing, with no message.
                if (m_nStepFileListCurrRow >= 0 && m_nStepFileListCurrRow < m_listStepFileInProject.Count)
                {
                    #region 删除选择的工步文件.njob
                    DialogResult delRes = MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DeleteHit) + "," + multLangMng.GetLangStr(EnumLangID.BuildTest_ResFile), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OKCancel);
                    if (delRes == DialogResult.OK)
                    {
                        string delFilePath = m_listStepFileInProject[m_nStepFileListCurrRow];// 要删除的工步文件
                        if ("" != delFilePath)
                        {
                            // Delete errors are swallowed, so a missing or locked file is still
                            // removed from both lists.
                            if (File.Exists(delFilePath))
                            {
                                try
                                {
                                    File.Delete(delFilePath);
                                }
                                catch
                                {
                                }
                            }
                        }

                        // The backing list and the list box are cut at the same index so that row
                        // numbers keep matching file paths.
                        m_listStepFileInProject.RemoveAt(m_nStepFileListCurrRow);
                        listStepFileList.Items.RemoveAt(m_nStepFileListCurrRow);
                    }
                    #endregion
                }
            }
            else
            {
                if (tabControlMain.SelectedIndex == 2)
                {
                    winFormManageDBC currWindow = (winFormManageDBC)winLastForm; 
                    if (m_nDBCFileListCurrRow >= 0 && m_nDBCFileListCurrRow < m_listDBCFileInProject.Count)
                    {
                        string delFilePath = m_listDBCFileInProject[m_nDBCFileListCurrRow];
                        //	session中的DBC文件不可删除
                        if (bFileFullPathIsSessionFile(delFilePath))
                        {
                            return;
                        }
                        DialogResult delRes = MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DeleteDBCHit) + "," + multLangMng.GetLangStr(EnumLangID.BuildTest_ResFile), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OKCancel);
                        if (delRes == DialogResult.OK)
                        {
                            if ("" != delFilePath)
                            {
                                if (File.Exists(delFilePath))
                                {
                                    try
                                    {
                                        File.Delete(delFilePath);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            m_listDBCFileInProject.RemoveAt(m_nDBCFileListCurrRow);
                            listView_DBCFileList.Items.RemoveAt(m_nDBCFileListCurrRow);
                            // Clears the DBC window's current content after its file is removed
                            // from the list.
                            currWindow.ClearCurrDBCList();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves in place when the current file is a .njob path. Otherwise it asks for a path, and
        /// before overwriting an existing file it first moves that file to a timestamped backup.
        /// </summary>
        private void btnSaveStepFile_Click(object sender, EventArgs e)
        {
            #region 菜单权限
            if (mainForm.m_eShowMode != EnumShowMode.eShowMode_BuildTest || m_bGetBTSCPopedomCode)
            {
                if (!bSaveStepFilePopedom())
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BTSC_User_Permis_Error));
                    return;
                }
            }
            #endregion
            if (m_bStepFileListMode)//工步文件存储模块
            {
                bool isParamsOk = false;
                bool isFileParamOk = bCheckFileParam();
                isParamsOk = stepsParamsCheck(true, false, true, false);
                if (isFileParamOk && isParamsOk)
                {
                    string tmpCopyFile = "";
                    string saveFilePath = "";
                    bool bNeedSaveAs = false;
                    bool bPathFromDialog = false;
                    #region 这里要保存工步文件了
                    // A file name not ending in .njob forces the dialog path, the same as save-as.
                    if (!m_currStepFile.EndsWith(".njob"))
                    {
                        bNeedSaveAs = true;
                    }
                    // Loops until a usable path is found. In restricted mode a work path, whether
                    // from the dialog or from m_currStepFile, switches the loop to the dialog and
                    // asks again.
                    while (true)
                    {
                        if (bNeedSaveAs)
                        {
                            string currPath = "";//rootpath+projectpath
                            currPath = getRootProjectPath();
                            SaveFileDialog saveDialog = new SaveFileDialog();
                            saveDialog.Title = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveFile);
                            saveDialog.FileName = "StepFile1";
                            #region 菜单权限
                            if (mainForm.m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode)
                            {
                                currPath = @"D:\";
                            }
                            #endregion
                            saveDialog.InitialDirectory = currPath;
                            string saveFilter = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                            saveFilter += " BTS9系列(*.njob)|*.njob|";
                            saveFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                            saveFilter += " arbin格式(*.sdu)|*.sdu|";
                            saveFilter += multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                            saveFilter += " maccor格式(*.000)|*.000||";
                            saveDialog.Filter = saveFilter;
                            if (saveDialog.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            saveFilePath = saveDialog.FileName;
                            #region 菜单权限
                            if (mainForm.m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode && IsWorkPath(saveFilePath))
                            {
                                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_UnLoginSavePathError));
                                bNeedSaveAs = true;
                                continue;
                            }
                            else
                            {
                                // bPathFromDialog marks dialog-chosen paths. SaveFileDialog asks
                                // about overwriting by default, so the overwrite question below is
                                // asked only for the in-place path.
                                bPathFromDialog = true;
                                break;
                            }
                            #endregion
                        }
                        else
                        {
                            saveFilePath = m_currStepFile;
                            #region 菜单权限
                            if (mainForm.m_eShowMode == EnumShowMode.eShowMode_BuildTest && !m_bGetBTSCPopedomCode && IsWorkPath(saveFilePath))
                            {
                                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_UnLoginSavePathError));
                                //	按要求名字和保存分离
                                bNeedSaveAs = true;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                            #endregion
                        }
                    }
                    // Before overwriting, the old file is moved to a backup name. It is removed
                    // only after saveStepFile returns, so an exception during the save leaves the
                    // backup on disk.
                    if (!bPathFromDialog && File.Exists(saveFilePath))//重写工步文件先借助一个临时文件保留，若探测不到异常则删除临时文件
                    {
                        string ask_Str = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveReWriteCurrStep);
                        if (m_bDBCSessionEdit)
                        {
                            ask_Str = multLangMng.GetLangStr(EnumLangID.BuildTest_SaveReWriteCurrStep);
                        }
                        DialogResult isOverRes = MessageBox.Show(ask_Str, "", MessageBoxButtons.YesNoCancel);
                        // No and Cancel both abort with the old file untouched.
                        if (isOverRes == DialogResult.No || isOverRes == DialogResult.Cancel)
                        {
                            return;
                        }
                        TimeSpan cha = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                        // The backup suffix is the whole seconds since the Unix epoch in UTC. For
                        // example, a seconds count of N turns "a.njob" into "a.njob_N".
                        string tmpPostFilePath = Convert.ToInt64(cha.TotalSeconds).ToString();
                        tmpCopyFile = saveFilePath + "_" + tmpPostFilePath;
                        File.Move(saveFilePath, tmpCopyFile);
                        File.Delete(saveFilePath);
                    }
                    saveStepFile(saveFilePath, true);
                    // Resets bHasSaveName after each save, as the new-file handler also does.
                    bHasSaveName = false;//记录当前工步文件路径名是否已被保存过可以直接保存
                    if ("" != tmpCopyFile)
                    {
                        File.Delete(tmpCopyFile);//存储正常结束删除临时文件
                    }
                    MessageBox.Show("Save OK!");
                    #endregion
                }
                
            }
            else
            {
                if (tabControlMain.SelectedIndex == 2)
                {
                    winFormManageDBC currWindow = (winFormManageDBC)winLastForm; 
                    // Outside a session the DBC file is written with nSaveType 1. An existing .dbc
                    // path is saved with false as the second argument; a file without one goes
                    // through true with an empty name.
                    if (!m_bCurIsSession)
                    {
                        byte nSaveType = 1;

                        string currPath = "";//rootpath+projectpath
                        currPath = getRootProjectPath();
                        //	事先判断当前DBC名和打开的是否一致
                        //	不一致时才做另存为处理
                        if (currWindow.strDBCPathTmp.EndsWith(".dbc"))
                        {
                            if (!currWindow.SaveDBCFile(nSaveType, false, currWindow.strDBCPathTmp, currPath))
                            {
                                return;
                            }
                        }
                        else if (!currWindow.SaveDBCFile(nSaveType, true, "", currPath))
                        {
                            return;
                        }
                        // Refreshes with true and then restores the row highlight in the same way
                        // as after save-as.
                        listView_DBCFileListFresh(true);
                        if (m_nDBCFileListCurrRow >= 0 && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                        {
                            listView_DBCFileList.Items[m_nDBCFileListCurrRow].BackColor = m_clkRowBackColor;
                            if (m_nDBCFileListLastRow >= 0 && m_nDBCFileListLastRow != m_nDBCFileListCurrRow && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                            {
                                listView_DBCFileList.Items[m_nDBCFileListLastRow].BackColor = m_defRowBackColor;
                            }
                            m_nDBCFileListLastRow = m_nDBCFileListCurrRow;
                        }
                    }
                    else
                    {
                        // In a session m_bDBCSessionEdit is raised only if the DBC window reports
                        // edits. Binding must succeed before the variables are refreshed.
                        if (currWindow.m_bDBCFileEdit)
                        {
                            m_bDBCSessionEdit = true;
                        }
                        if (!currWindow.BindToStepSession())
                        {
                            return;
                        }
                        currWindow.FresshDBCVarSession();
                        if (m_nDBCFileListCurrRow >= 0 && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                        {
                            listView_DBCFileList.Items[m_nDBCFileListCurrRow].BackColor = m_clkRowBackColor;
                            if (m_nDBCFileListLastRow >= 0 && m_nDBCFileListLastRow != m_nDBCFileListCurrRow && m_nDBCFileListCurrRow < listView_DBCFileList.Items.Count)
                            {
                                listView_DBCFileList.Items[m_nDBCFileListLastRow].BackColor = m_defRowBackColor;
                            }
                            m_nDBCFileListLastRow = m_nDBCFileListCurrRow;
                        }

                    }
                    MessageBox.Show("Save OK!");
                }
            }
        }

        private void btnCopyStepFile_Click(object sender, EventArgs e)
        {
            // Copy and save-as share one body. The field passed in decides the dialog title and
            // the DBC save type.
            btnStepFileEdit(copyStepFile);
        }

        private void btnSaveAsStepFile_Click(object sender, EventArgs e) // [工步另存为]
        {
            btnStepFileEdit(StepFileRename);
        }

        private void txtRootPathInput_Leave(object sender, EventArgs e) // [工步根路径输入框失去输入焦点]
        {
            txtRootPathInputEdit(false);
        }

        /// <summary>
        /// When the project name field loses focus, the step file list is rebuilt in step mode;
        /// otherwise the DBC list is updated.
        /// </summary>
        private void itxtProjectNameInput_Leave(object sender, EventArgs e) // [工步工程名输入框失去输入焦点]
        {
            if (m_bStepFileListMode)
            {
                txtProjectNameInputEdit(false);
            }
            else
            {
                UpdateDBCFileList(false, false);
            }
        }

        private void itxtProjectNameInput_SelectionChangeCommitted(object sender, EventArgs e) // [工步工程名下拉框选项改变]
        {
            // Copies the chosen item into Text first, so the handlers below read the newly
            // selected project name.
            itxtProjectNameInput.Text = itxtProjectNameInput.SelectedItem.ToString();
            if (m_bStepFileListMode)
            {
                txtProjectNameInputEdit(false);
            }
            else
            {
                UpdateDBCFileList(false, false);
            }
        }

        // [增加工步到历史记录]
        private void addStepFileToHistory(string addFilePath)
        {
            // Empty paths are ignored, for example after a new file that was never saved.
            if (addFilePath.Length <= 0)
            {
                return;
            }
            if (!m_listHistoryStepFiles.Contains(addFilePath))
            {
                m_listHistoryStepFiles.Add(addFilePath);
                comboxDefStyleHistoryStepFiles.Items.Add(addFilePath);
                // 同步存储工步文件历史记录
                autoSaveStepFileHistory();
            }
            comboxDefStyleHistoryStepFiles.Text = addFilePath;
        }

        // [删除历史记录中的某一个工步文件]
        private void delStepFileFromHistory(string delFilePath)
        {
            if (m_listHistoryStepFiles.Contains(delFilePath))
            {
                if (delFilePath == comboxDefStyleHistoryStepFiles.Text)
                {
                    comboxDefStyleHistoryStepFiles.Text = "";
                }
                m_listHistoryStepFiles.Remove(delFilePath);
                comboxDefStyleHistoryStepFiles.Items.Remove(delFilePath);
                // 同步存储工步文件历史记录
                autoSaveStepFileHistory();
            }
        }

        private void comboxDefStyleHistoryStepFiles_SelectionChangeCommitted(object sender, EventArgs e) // [历史记录下拉列表发生改变]
        {
            // 加载选择的工步文件
            comboxDefStyleHistoryStepFiles.Text = comboxDefStyleHistoryStepFiles.SelectedItem.ToString();
            string loadFilePath = comboxDefStyleHistoryStepFiles.Text.Trim();
            // A history entry that fails to load is dropped, so files that were moved or deleted
            // leave the history when chosen.
            if (!loadStepFile(loadFilePath))
            {
                delStepFileFromHistory(loadFilePath);
            }
        }

        #endregion

        #region 步骤操作
        /// <summary>
        /// Appends one step row to m_dataAdv and m_stepTCfg, renumbers all rows and returns the new
        /// row count. nIndex sets only the initial line ID and the stop-at-end test; the row is
        /// always added at the end.
        /// </summary>
        private int data_AddItem(int nIndex, bool bCondStepFlg = true)
        {
            byte nBeginStepID = 1;
            ITEM_VALUE_SINGLE itemSingle = new ITEM_VALUE_SINGLE(0);
            StepInfoT lvStepInfo = new StepInfoT();
            itemSingle.dwLineID = nIndex;

            #region 工步编辑框插入工步时采用默认值
            // Scans backwards for the last row with a step ID above zero, and the new ID is one
            // more. The byte cast wraps, so 255 + 1 becomes 0.
            int nIndex0 = m_dataAdv.Count - 1;

            for (; nIndex0 >= 0; nIndex0--)
            {
                if (m_dataAdv[nIndex0].dwStepID > 0)
                {
                    nBeginStepID = (byte)(m_dataAdv[nIndex0].dwStepID + 1);
                    break;
                }
            }
            itemSingle.dwStepID = nBeginStepID;
            if (bCondStepFlg)
            {
                #region 初始化为静置的步骤
                // With bCondStepFlg, the found row is turned into a rest step with a time end
                // condition and next-step jump. The row is copied out, changed and stored back.
                ITEM_VALUE_SINGLE currItemSingle = m_dataAdv[nIndex0];
                currItemSingle.dwStepType = EnumStepType.stRest;
                currItemSingle.endCond = EnumUnitType.eUnit_Time;
                currItemSingle.endCondOp = EnumCndStep_Operator.CMP_LARGE_EQUEL;
                currItemSingle.endCondValue = 60000000;
                currItemSingle.dwJumpType = BramedorDataTableDefine.TagCondActType.ENUM_COND_ACT_NEXT_STEP;
                currItemSingle.dwJumpNo = 0;
                currItemSingle.bitMap = (bts_single_new)0x1E6; //可看的有效的选项 设置电压电流电量等
                m_dataAdv[nIndex0] = currItemSingle;
                StepInfoT currLvStepInfo = m_stepTCfg[nIndex0];
                // m_stepTCfg items are reference objects (fields are assigned through the indexer
                // below), so this refresh updates the stored config for that row.
                GetStepInfoTFromListItem(ref currLvStepInfo, m_dataAdv[nIndex0]);
                // The new row becomes a condition-add row that shares the rest step's ID and has
                // an empty bitMap.
                itemSingle.dwStepType = EnumStepType.stConditionAdd;//自动为条件步骤添加一个非条件的步骤
                itemSingle.dwStepID = m_dataAdv[nIndex0].dwStepID;
                itemSingle.bitMap = 0;
                #endregion
            }
            else
            {
                itemSingle.dwStepType = EnumStepType.stStop;
            }
            itemSingle.dwJumpType = BramedorDataTableDefine.TagCondActType.ENUM_COND_ACT_NEXT_STEP;
            // A row added at m_nCurMaxLine is always a stop step, overriding both choices above.
            if (nIndex == m_nCurMaxLine) // 添加到最后面的那一行则设为停止
            {
                itemSingle.dwStepType = EnumStepType.stStop;
            }
            #endregion 

            m_dataAdv.Add(itemSingle);
            GetStepInfoTFromListItem(ref lvStepInfo, itemSingle);
            m_stepTCfg.Add(lvStepInfo);
            // The IDs set above are provisional; renumbering recomputes step and line IDs for
            // every row.
            Adv_SortStepIDAndLineID();

            return m_dataAdv.Count;
        }
        /// <summary>
        /// Removes the same index from both parallel lists and lowers m_nRowCnt. It does not
        /// renumber; callers must run Adv_SortStepIDAndLineID themselves if they need that.
        /// </summary>
        private void data_DeleteItem(int nRow)
        {
            m_dataAdv.RemoveAt(nRow);
            m_nRowCnt--;
            m_stepTCfg.RemoveAt(nRow);
        }
        //为了规避新插入的步骤索引与步骤号
        //被编号同步，需要根据以下方法排序处理一下
        //先刷新步骤号与索引号的对应关系
        private void Adv_SortStepIDAndLineID()
        {
            byte uStepId = 0; //实质的步骤号
            int nStepID = 0;//如果之前的步骤是条件，则不管怎样，都不会有循环到它了
            //判断第一步是否为条件或者为条件添加步骤，条件添加步骤前必须要有条件步骤，这个要求不遵循就提示
            EnumStepType StepTmp;


            for (int nIndex = 0; nIndex < m_dataAdv.Count; nIndex++)
            {
                #region 第一步数据类型判定--条件步骤或条件添加步骤第一步不允许
                // Stops if m_stepTCfg is shorter than m_dataAdv. Later rows keep their old numbers
                // and the cycle layer is not cleared.
                if (nIndex >= m_stepTCfg.Count)//先清理的步骤然后清理工步编辑窗口，由于工步界面没被清理造成这里检索异常报错
                {
                    return;
                }
                StepTmp = m_stepTCfg[nIndex].btStepType;
                if (0 == nIndex)
                {
                    // The rule messages are warnings only; renumbering goes on whatever they
                    // report.
                    if (StepTmp == EnumStepType.stCondition || StepTmp == EnumStepType.stConditionAdd)
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FirstStepNotConditionNotAdd));
                    }
                }
                else if (StepTmp != EnumStepType.stCondition && StepTmp != EnumStepType.stConditionAdd && m_stepTCfg[nIndex - 1].btStepType != EnumStepType.stConditionAdd)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_NotConditionStepPreAdd));
                }
                #endregion
                if (StepTmp != EnumStepType.stCondition && StepTmp != EnumStepType.stConditionAdd) // 条件及相关类型不能跳到其它步骤
                {
                    // uStepId is a byte and wraps after 255, while nStepID is an int and does not,
                    // so the two lists can disagree past 255 steps.
                    uStepId ++;
                    nStepID ++;
                }
                ITEM_VALUE_SINGLE _itemSingle = m_dataAdv[nIndex];
                _itemSingle.dwStepID = uStepId;
                _itemSingle.dwLineID = nIndex + 1;
                m_dataAdv[nIndex] = _itemSingle;

                m_stepTCfg[nIndex].dwStepID = nStepID;
                m_stepTCfg[nIndex].wStepLineID = nIndex + 1;

                

            }
            if (null != m_dataCycleLayer)
            {
                // Cycle-layer data is cleared after every full renumber, because its entries were
                // built on the old numbering.
                m_dataCycleLayer.Clear();//先清理的步骤然后清理工步编辑窗口，由于工步界面没被清理造成这里检索异常报错
            }
        }
        #endregion
    }
}
