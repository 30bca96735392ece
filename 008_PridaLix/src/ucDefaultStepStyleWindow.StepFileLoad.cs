/*
 * Loads step files into the step editor, checks step-file permission bits, switches the edited
 * channel from the cmbMove combo, and keeps the working directory and recent-file history in an
 * INI file through GetPrivateProfileString and WritePrivateProfileString. A .njob load runs
 * loadStepFile, then readFromTNjob, then readStepTFile, which tests for a header, reads it with
 * ReadTestInfo and hands the remaining bytes to readCodeFile. A .temp load runs loadTempStepFile,
 * then readTempStepTFile, which decodes the data and converts it to a StepInfoTS before
 * rebuilding. Both paths, and ChangeMove, clear the current configuration, call FileDataTInit and
 * set m_testInfo, then redraw the lists. They share m_testInfo, m_dataAdv, m_fSIMData,
 * dictSIMDatas and several mainForm collections, so the order of the clean, build and init calls
 * matters.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region 工步文件权限
        /// <summary>
        /// 是否有权限保存工步文件
        /// </summary>
        public bool bSaveStepFilePopedom()
        {
            // A zero permission code carries no bits, so saving is refused outright.
            if (0 == uPopedomCode)
            {
                return false;
            }
            // Bit 36 is tested with 1UL << 36, which is 68719476736; a code with only that bit set
            // returns true, and any code without it returns false.
            int iIndex = 36;//权限位置36
            if (iIndex <= 63)
            {
                ulong ulCode = 1UL << iIndex;
                if (((ulong)uPopedomCode & ulCode) > 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否有权限导入工步文件
        /// </summary>
        public bool bLoadStepFilePopedom()
        {
            // Unlike the save check, a zero permission code allows import, so an empty code can
            // load but not save.
            if (0 == uPopedomCode)
            {
                return true;
            }
            // Bit 37 is tested the same way: 1UL << 37 is 137438953472.
            int iIndex = 37;//权限位置37
            if (iIndex <= 63)
            {
                ulong ulCode = 1UL << iIndex;
                if (((ulong)uPopedomCode & ulCode) > 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /*
        * 用户界面响应
        */
        #region


        /// <summary>
        /// 改变move控件标记的条目值
        /// </summary>
        /// <param name="nIndex"></param>
        private void ChangeMove(int nIndex)
        {
            // Only an index in [0, nMoveCnt) rebuilds the editor from the cached per-index arrays;
            // anything else falls to the else branch and clears the channel, unit and step state.
            if (nMoveCnt > 0 && nIndex < nMoveCnt && nIndex >= 0)
            {
                // m_vcChl and m_vcUnitRng are cleared and refilled with exactly one entry, so
                // after a switch they describe only the selected channel.
                Chl vc = new Chl(0);
                vc.m_btChlIDCol = m_vcDADevInfo[nIndex].mChl.m_btChlIDCol;
                vc.m_btChlIDRow = m_vcDADevInfo[nIndex].mChl.m_btChlIDRow;
                vc.m_btDevType = m_vcDADevInfo[nIndex].btDevType;
                vc.m_btChlIDAuxChlIndex = m_vcDADevInfo[nIndex].mChl.m_btChlIDAuxChlIndex;
                vc.m_dwMidNuid = m_vcDADevInfo[nIndex].m_dwMidNuid;
                vc.m_btUnitID = m_vcDADevInfo[nIndex].btUnitID;
                vc.m_btPhyChlID = m_vcDADevInfo[nIndex].btChlID;
                vc.m_wDevId = m_vcDADevInfo[nIndex].m_wDevId;
                vc.m_dwUnitNuid = m_vcDADevInfo[nIndex].m_dwUnitNuid;
                m_vcChl.Clear();
                m_vcChl.Add(vc);
                UNIT_INFO ut = new UNIT_INFO();
                ut.m_Range = m_vcDADevInfo[nIndex].UnitRng.m_Range;
                ut.m_dwMidNuid = m_vcDADevInfo[nIndex].m_dwMidNuid;
                ut.m_dwUnitNuid = m_vcDADevInfo[nIndex].m_dwUnitNuid;
                ut.m_btUnitNo = m_vcDADevInfo[nIndex].btUnitID;
                m_vcUnitRng.Clear();
                m_vcUnitRng.Add(ut);
                // Focus is reset before the rebuild; it stays -1 unless a later call sets it, in
                // which case the focus block below uses the start-first-step branch.
                nFocusStepID = -1;

                // DBC v3.6.01
                m_UnitInfo = m_vcDADevInfo[nIndex].UnitRng;// m_UnitInfo会影响工步的量程选择，设定量程下允许导入的 工步数目

                // The most recently added barcode (the last list entry) is used; an empty list
                // yields a fresh ChlBarcode(0).
                if (m_vcDADevInfo[nIndex].barcodeS.m_vcBarcode.Count > 0)
                {
                    m_barcode = m_vcDADevInfo[nIndex].barcodeS.m_vcBarcode[m_vcDADevInfo[nIndex].barcodeS.m_vcBarcode.Count - 1];
                }
                else
                {
                    m_barcode = new ChlBarcode(0);
                }


                //默认视为新工步
                m_vcRTDATA = new RTDATAS();
                // m_vcDATestInfo, m_vcDAStepInfoT, m_vcSIMDesSt, m_vcTestAssitInfo and
                // m_vcDADevInfo are all read at the same nIndex, so they must stay aligned entry
                // for entry.
                m_testInfo = m_vcDATestInfo[nIndex];

                // DBC初始化
                strDBCFileFullPath = new string(m_vcDAStepInfoT[nIndex].chDBCFileFullPath);
                bHasLoadDBCFile = false;
                bHasLoadDBCFile = true;
                //返回极性，dbc文件路径，工作模式
                strDBCPath = new string(m_vcDAStepInfoT[nIndex].m_StDBCFilePros.chDBCFilePath);
                mainForm.m_StDBCPros.m_StDBCPros = m_vcDAStepInfoT[nIndex].m_StDBCFilePros.m_StDBCPros;
                mainForm.m_StDBCPros.chDBCFilePath = m_vcDAStepInfoT[nIndex].m_StDBCFilePros.chDBCFilePath;
                //dbc工作模式,类型：UDP,CAN
                mainForm.m_btDBCTransMode = mainForm.m_StDBCPros.m_StDBCPros.m_btTrafMode;
                fChgMaxVolt = m_vcDAStepInfoT[nIndex].m_DBTestInfoExpand.fChgMaxValue;

                // Clearing happens after the per-index values have been copied and before the step
                // data is rebuilt from the cached StepInfoTS.
                cleanAllStepCfg();
                cleanTestInfo();

                // m_nSimLen divided by 4 is the element count copied into m_fSIMData, so a length
                // of 400 copies 100 elements; this must run before CreateBuildTestFromData, which
                // reads m_fSIMData and then clears it.
                m_nSimPotsCnt = m_vcSIMDesSt[nIndex].m_nSimLen / 4;
                Array.Copy(m_vcSIMDesSt[nIndex].m_fSIMData, m_fSIMData, m_nSimPotsCnt);
                //排序
                SortDBCVarFromLoad(m_vcDAStepInfoT[nIndex]);

                // Custom variables, record and RT fields, NG and SMB parameters and SIM data are
                // rebuilt from the cached entry before the step rows are initialised.
                CreateBuildTestFromData(m_vcDAStepInfoT[nIndex]);
                // FileDataTInit receives tpz, filled by DeepCloneBySelf from the cached entry,
                // rather than the cached entry itself.
                StepInfoTS tpz = new StepInfoTS(0);
                m_vcDAStepInfoT[nIndex].DeepCloneBySelf(ref tpz);
                FileDataTInit(tpz);

                // A new, empty INCBindInfo is passed as the bind info for the channel-info list.
                INCBindInfo nB = new INCBindInfo();
                // 图标标记赋值
                listDftStyleChlInfoCfg_DrawAllItems(m_vcDAStepInfoT[nIndex], m_vcTestAssitInfo[nIndex].m_vcAsstlist, m_vcTestAssitInfo[nIndex].m_vcAuxBindlist, nB);
                // 通道信息 调整
                FreshPrtUnit();

                setTSubItemDftValue();
                SetTestInfoToGUI();
                listDftStyleStepTCfg_DrawAllItems();
                ClearComPosParam();//清除上次比较的坐标点
                // Focus restore: a positive nFocusStepID within the last step's ID wins, otherwise
                // the test's start-first-step ID is used; with no steps no row is selected.
                if (m_dataAdv.Count > 0)
                {
                    if (nFocusStepID > 0)
                    {
                        if (nFocusStepID > 0 && nFocusStepID <= m_dataAdv[m_dataAdv.Count - 1].dwStepID)
                        {
                            int currLine = 0;
                            currLine = SearchStepLineNo(nFocusStepID);
                            setStepTPos(currLine);
                            m_currRow = currLine - 1;

                            if (m_currRow < m_dataAdv.Count && m_currRow >= 0 && listDftStyleStepCfg.Items.Count > m_currRow)
                            {
                                // WinForms ignores a subitem's BackColor while
                                // UseItemStyleForSubItems is true, so it is switched off before
                                // each subitem is tinted.
                                listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                                for (int i = 0; i < listDftStyleStepCfg.Items[m_currRow].SubItems.Count; i++)
                                {
                                    listDftStyleStepCfg.Items[m_currRow].SubItems[i].BackColor = m_clkTxtSelectColor;
                                }
                                listDftStyleStepCfg.Items[m_currRow].Selected = true;
                                listDftStyleStepCfg.Items[m_currRow].EnsureVisible();
                                listDftStyleStepCfg.Focus(); // 使得键盘能相应
                            }
                            // m_lastRow takes m_currRow even when the row-range check above
                            // failed.
                            m_lastRow = m_currRow;
                        }
                    }
                    else
                    {
                        if (m_testInfo.dwStartFirstStepID > 0 &&
                            m_testInfo.dwStartFirstStepID <= m_dataAdv[m_dataAdv.Count - 1].dwStepID)
                        {
                            int currLine = 0;
                            currLine = SearchStepLineNo((int)m_testInfo.dwStartFirstStepID);
                            setStepTPos(currLine);
                            m_currRow = currLine - 1;
                            // This branch applies the same highlight but, unlike the one above,
                            // does not call EnsureVisible.
                            if (m_currRow < m_dataAdv.Count && m_currRow >= 0 && listDftStyleStepCfg.Items.Count > m_currRow)
                            {
                                listDftStyleStepCfg.Items[m_currRow].UseItemStyleForSubItems = false;
                                for (int i = 0; i < listDftStyleStepCfg.Items[m_currRow].SubItems.Count; i++)
                                {
                                    listDftStyleStepCfg.Items[m_currRow].SubItems[i].BackColor = m_clkTxtSelectColor;
                                }
                                listDftStyleStepCfg.Items[m_currRow].Selected = true;
                                listDftStyleStepCfg.Focus(); // 使得键盘能相应
                            }
                            m_lastRow = m_currRow;
                        }
                    }
                }
            }
            else
            {
                // An invalid index or zero nMoveCnt empties the channel and unit lists and resets
                // the step and test configuration.
                m_vcChl.Clear();
                m_vcUnitRng.Clear();
                cleanAllStepCfg();
                cleanTestInfo();//各种信息初始化
            }
        }

        private void cmbMove_SelectedValueChanged(object sender, EventArgs e)
        {
            // The index is checked here as well as inside ChangeMove; a SelectedIndex of -1 (no
            // selection) is ignored.
            if (nMoveCnt > 0)
            {
                int nIndex = cmbMove.SelectedIndex;
                if (nIndex >= 0 && nIndex < nMoveCnt)
                {
                    ChangeMove(nIndex);
                }
            }
        }
        #endregion

        /// <summary>
        /// 用于重新加载工作目录
        /// </summary>
        public void autoLoadProjectInfo()
        {
            // The INI lookups use a 1024-character buffer; longer values would be cut to fit.
            int defaultSize = 1024;
            StringBuilder tBuilder = new StringBuilder(defaultSize);
            GetPrivateProfileString("STEP_FILE_CATALOG", "RootPath", "", tBuilder, defaultSize, m_strFilePath);
            m_strRootPath = tBuilder.ToString();//取到路径
            if ("" == m_strRootPath)//当配置中没有[STEP_FILE_CATALOG]时，仍能自动创建Steps文件夹
            {
                //得到目录 
                string baseDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                // With no configured root, the application base directory minus its last two
                // segments, plus "Steps\", becomes the root and is created if missing.
                string[] strArray = baseDir.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                int iLength = strArray.Length;
                if (iLength > 2)
                {
                    // The +2 covers the two backslashes around the last two segments, assuming the
                    // base ends in a backslash: for "C:\App\bin\Debug\" (17 characters) iTemp is
                    // 3+5+2=10, leaving "C:\App\" and giving "C:\App\Steps\".
                    int iTemp = strArray[iLength - 2].Length + strArray[iLength - 1].Length + 2;
                    string tempStr = baseDir.Substring(0, baseDir.Length - iTemp);
                    tempStr += @"Steps\";
                    m_strRootPath = tempStr;
                    if (!Directory.Exists(m_strRootPath))
                    {
                        Directory.CreateDirectory(m_strRootPath);
                    }
                }
            }
            // tBuilder is reused; GetPrivateProfileString overwrites its contents with the new
            // value or the empty default.
            GetPrivateProfileString("STEP_FILE_CATALOG", "ProjectName", "", tBuilder, defaultSize, m_strFilePath);
            m_strProjectName = tBuilder.ToString();
            // An unusable root clears the project name and writes both keys back, so the INI
            // matches the reset state.
            if ("" == m_strRootPath || !Directory.Exists(m_strRootPath))
            {
                m_strProjectName = "";
                autoSaveProjectInfo();
                return;
            }
            txtRootPathInput.Text = m_strRootPath;
            string strAbsPath = m_strRootPath;
            // A trailing backslash is ensured before joining, so "D:\Steps" and "ProjA" become
            // "D:\Steps\ProjA".
            if (!strAbsPath.EndsWith("\\"))
            {
                strAbsPath += "\\";
            }
            strAbsPath += m_strProjectName;
            // A project folder that no longer exists is dropped and the cleared name saved,
            // leaving the project input untouched.
            if (!Directory.Exists(strAbsPath))
            {
                m_strProjectName = "";
                autoSaveProjectInfo();
                return;
            }
            itxtProjectNameInput.Text = m_strProjectName;
            txtProjectNameInputEdit(true);
        }
        /// <summary>
        /// 加载工步文件的历史记录
        /// </summary>
        private void autoLoadStepFileHistory()
        {
            int defaultSize = 1024;
            StringBuilder tBuilder = new StringBuilder(defaultSize);
            //获取历史打开过的历史文件数目

            GetPrivateProfileString("filePathCount", "value", "", tBuilder, defaultSize, m_strFilePath);
            string filecount = tBuilder.ToString();
            if (filecount.Equals(""))
            {
                return;
            }
            // A missing count returns early, but a non-numeric value makes Convert.ToInt32 throw a
            // FormatException.
            int nFileCount = Convert.ToInt32(filecount);
            comboxDefStyleHistoryStepFiles.Items.Clear();
            for (int i = 0; i < nFileCount; i++)
            {
                string filetag = string.Format("Item{0}", i);
                GetPrivateProfileString("filePathList", filetag, "", tBuilder, defaultSize, m_strFilePath);
                string tmppath = tBuilder.ToString();
                // Empty entries and files that no longer exist are skipped, so the combo can hold
                // fewer items than the stored count.
                if ("" != tmppath && File.Exists(tmppath))
                {
                    m_listHistoryStepFiles.Add(tmppath);
                    comboxDefStyleHistoryStepFiles.Items.Add(tmppath);
                }
            }
        }
        /// <summary>
        /// 保存工作目录
        /// </summary>
        public void autoSaveProjectInfo()
        {
            // Writes the same two keys that autoLoadProjectInfo reads, so an empty m_strRootPath
            // is stored as empty and re-derived on the next load.
            WritePrivateProfileString("STEP_FILE_CATALOG", "RootPath", m_strRootPath, m_strFilePath);
            WritePrivateProfileString("STEP_FILE_CATALOG", "ProjectName", m_strProjectName, m_strFilePath);
        }

        /// <summary>
        /// 加载工步文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        public bool loadStepFile(string fileName)
        {
            // The start time is used only for the elapsed-time message written after a .njob load.
            DateTime dateBegin = DateTime.Now;
            tabControlMain.SelectedIndex = 0;
            if (!(File.Exists(fileName)))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileName) + fileName + multLangMng.GetLangStr(EnumLangID.BuildTest_NotExists),
                            multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // The extension decides the path; EndsWith is case-sensitive here, so ".NJOB" falls
            // through to the format-error message.
            if (fileName.EndsWith(".njob"))
            {
                // Refresh and edit flags are lowered before reading so the load itself does not
                // mark the file as edited; m_bInitStep is restored afterwards whether or not the
                // read succeeded.
                m_bInitStep = false;//不刷新Vchart
                m_bStepFileEdit = false;
                m_bDBCSessionEdit = false;//文件被编辑的标志位
                
                nFocusStepID = -1;
                // readFromTNjob leaves the current steps untouched when reading fails, so the GUI
                // refresh below runs only on success.
                if (readFromTNjob(fileName, false))
                {
                    if (m_bResetStep)
                    {
                        m_bClearAll = true;
                    }
                    m_currStepFile = fileName;
                    setTSubItemDftValue();
                    SetTestInfoToGUI();
                    listDftStyleStepTCfg_DrawAllItems();
                    ClearComPosParam();//清除上次比较的坐标点
                    // The start-first-step row is positioned only when that ID lies between 1 and
                    // the last step's ID.
                    if (m_dataAdv.Count > 0 && m_testInfo.dwStartFirstStepID > 0 && m_testInfo.dwStartFirstStepID <= m_dataAdv[m_dataAdv.Count - 1].dwStepID)
                    {
                        int currLine = 0;
                        currLine = SearchStepLineNo((int)m_testInfo.dwStartFirstStepID);
                        setStepTPos(currLine);
                        m_currRow = currLine - 1;
                        m_lastRow = m_currRow;
                    }
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileName) + " " + fileName + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_LoadFileError),
                        multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                m_bInitStep = true;

                tabControlMain.SelectedIndex = 0;
                TimeSpan ts4 = DateTime.Now - dateBegin;
                string strout = " loadStepFile Ok :  Times(ms): " + ts4.TotalMilliseconds.ToString();
                WriteRunTimerMsg(strout);
                return true;
            }
            else if (fileName.EndsWith(".sdu"))
            {
                // .sdu and .000 files only show a notice and then take the false return below.
                MessageBox.Show("[Developing]" + multLangMng.GetLangStr(EnumLangID.BuildTest_FileName) + fileName, multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if (fileName.EndsWith(".000"))
            {
                MessageBox.Show("[Developing]" + fileName, multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileFormatError), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Every path that reaches here clears m_vcRowCtrl and returns false.
            m_vcRowCtrl.Clear();
            tabControlMain.SelectedIndex = 0;
            return false;
        }
        /// <summary>
        /// 加载temp工步文件
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <returns>加载成功与否</returns>
        public bool loadTempStepFile(string fileName)
        {
            UnStepInfoTS tempstepInfos = new UnStepInfoTS(0);
            TestInfo testInfo = new TestInfo();
            tabControlMain.SelectedIndex = 0;
            if (!(File.Exists(fileName)))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileName) + fileName + multLangMng.GetLangStr(EnumLangID.BuildTest_NotExists),
                            multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            bool bStdFileType = true;
            if (fileName.EndsWith(".temp"))
            {
                m_bInitStep = false;//临时禁止刷新vchart，结束后再恢复

                // readTempStepTFile fills the local tempstepInfos and testInfo by reference and
                // rebuilds the editor state itself, so only the GUI refresh is done here; unlike
                // the .njob path, no start-step row is positioned and no timing is logged.
                if (readTempStepTFile(fileName, ref bStdFileType, ref tempstepInfos, ref testInfo))
                {
                    m_currStepFile = fileName;
                    setTSubItemDftValue();
                    SetTestInfoToGUI();
                    listDftStyleStepTCfg_DrawAllItems();
                    ClearComPosParam();//清除上次比较的坐标点
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileName) + fileName + multLangMng.GetLangStr(EnumLangID.BuildTest_LoadFileError),
                            multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                m_bInitStep = true;
                tabControlMain.SelectedIndex = 0;
                return true;
            }
            else if (fileName.EndsWith(".sdu"))
            {
                MessageBox.Show("[Developing]" + multLangMng.GetLangStr(EnumLangID.BuildTest_FileName) + fileName, multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            else if (fileName.EndsWith(".000"))
            {
                MessageBox.Show("[Developing]" + fileName, multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileFormatError), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            m_vcRowCtrl.Clear();
            tabControlMain.SelectedIndex = 0;
            return false;
        }

        /// <summary>
        ///读取工步文件
        /// </summary>
        /// <param name="strStepFilePath">工步文件路径</param>
        /// <param name="bReadOnly">是否只读</param>
        /// <returns>读取结果</returns>
        private bool readFromTNjob(string strStepFilePath, bool bReadOnly)
        {
            // The file is read into locals first; the current configuration is cleared only after
            // a successful read, so a failed read keeps what is shown.
            StepInfoTS stepInfos = new StepInfoTS(0);
            TestInfo testInfo = new TestInfo();
            bool bStdFileType = true;//判断是否标准文件，是不含首个结构的1.7
            bool bRet = readStepTFile(strStepFilePath, ref bStdFileType, ref stepInfos, ref testInfo);
            if (!bRet)
            {
                return false;
            }

            // Clearing must precede FileDataTInit, which fills the just-cleared step
            // configuration.
            cleanAllStepCfg();
            cleanTestInfo();

            addStepFileToHistory(strStepFilePath);

            FileDataTInit(stepInfos);

            // If the file had no header, this is a default-constructed TestInfo.
            m_testInfo = testInfo;

            return true;
        }
        /// <summary>
        /// 使用工步文件数据构建显示数据
        /// </summary>
        /// <param name="stepInfos"></param>
        private void CreateBuildTestFromData(StepInfoTS stepInfos)
        {
            // These are references to mainForm's shared collections, so the edits below change
            // mainForm's state directly.
            ConstomVarS constomVarS = mainForm.m_AddConstomVarS;
            NGParameterStS ngParameters = mainForm.m_NGParameters;
            SetSMBStS setSMBsts = mainForm.m_SetSMBsts;
            List<ParamName> vcParamNameS = mainForm.m_vcParamNameS;
            // Customer-defined variables, functions and reset-deletes are removed from the shared
            // list; i-- after RemoveAt re-checks the element that shifted into slot i, so in [a,
            // X, Y, d] both X and Y are removed. Null entries are kept.
            for (int i = 0; i < constomVarS.m_vcConstomVar.Count; i++)
            {
                if (constomVarS.m_vcConstomVar[i] != null)
                {
                    if (constomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar ||
                        constomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun ||
                        constomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel)
                    {
                        constomVarS.m_vcConstomVar[i] = null;
                        constomVarS.m_vcConstomVar.RemoveAt(i);
                        i--;
                    }
                }
            }

            mvcRTField.Clear();
            mvcRecordField.Clear();
            // Because && binds tighter than ||, the m_mode != 1 test applies only to the ResetDel
            // source; variables and functions from the file are always added.
            for (int i = 0; i < stepInfos.m_ConstomVarS.m_vcConstomVar.Count(); i++)
            {
                if (stepInfos.m_ConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar ||
                        stepInfos.m_ConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun ||
                        stepInfos.m_ConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel && mainForm.m_mode != 1)
                {
                    constomVarS.m_vcConstomVar.Add(stepInfos.m_ConstomVarS.m_vcConstomVar[i]);
                }
            }
            for (int i = 0; i < stepInfos.m_RecordDataStS.m_vcRecordDataSt.Count(); i++)
            {
                mvcRecordField.Add(stepInfos.m_RecordDataStS.m_vcRecordDataSt[i]);
            }
            // Each field list is filled completely before its model is built from it.
            CreateRecordModel(mvcRecordField);
            for (int i = 0; i < stepInfos.m_RTDataStS.m_vcRTDataSt.Count(); i++)
            {
                mvcRTField.Add(stepInfos.m_RTDataStS.m_vcRTDataSt[i]);
            }
            CreateRTModel(mvcRTField);

            ngParameters.m_vcNGParameterStS.Clear();
            // Rows flagged m_bSpaceRow are dropped, and each kept row is a CopyClone, so the
            // file's list and mainForm's list hold separate objects.
            for (int i = 0; i < stepInfos.m_NgParameters.m_vcNGParameterStS.Count; i++)
            {
                if (stepInfos.m_NgParameters.m_vcNGParameterStS[i].m_bSpaceRow == false)
                {
                    NGParameterSt tp = stepInfos.m_NgParameters.m_vcNGParameterStS[i].CopyClone();
                    ngParameters.m_vcNGParameterStS.Add(tp);
                }
            }
            CreateNGParamS();
            setSMBsts.m_vcSetSMBStS.Clear();
            for (int i = 0; i < stepInfos.m_SetSMBsts.m_vcSetSMBStS.Count; i++)
            {
                SetSMBSt tp = stepInfos.m_SetSMBsts.m_vcSetSMBStS[i].CopyClone();
                setSMBsts.m_vcSetSMBStS.Add(tp);
            }
            CreateSetSMBS();

            // Parameter names are cleared here; the .temp path re-adds them after this method
            // returns.
            vcParamNameS.Clear();

            dictSIMDatas.Clear();
            bool bExist = false;

            // Each SIM step's data is stored once per checksum: a step whose dwSIMCRC matches an
            // entry already in dictSIMDatas is skipped.
            for (int i = 0; i < stepInfos.m_vcStep.Count; i++)
            {
                if (stepInfos.m_vcStep[i].btStepType == EnumStepType.stSim)
                {
                    bExist = false;
                    foreach (UInt32 item in dictSIMDatas.Keys)
                    {
                        if (dictSIMDatas[item].m_nSIMCRC == stepInfos.m_vcStep[i].dwSIMCRC)
                        {
                            bExist = true;
                            break;
                        }
                    }
                    if (!bExist)
                    {
                        SIMDesSt sim = new SIMDesSt();
                        Array.Clear(sim.m_fSIMData, 0, nMaxPointCnt);
                        // The step's nRecordCount elements starting at nBeginIndex in m_fSIMData
                        // are copied, so begin 100 and count 50 copy elements 100 to 149 into
                        // positions 0 to 49.
                        for (int j = 0; j < stepInfos.m_vcStep[i].stSIMFile.nRecordCount; j++)
                        {
                            sim.m_fSIMData[j] = m_fSIMData[stepInfos.m_vcStep[i].stSIMFile.nBeginIndex + j];
                        }
                        sim.m_nTransCnt = (int)stepInfos.m_vcStep[i].stSIMFile.nRecordCount;
                        UInt32 uSIMCRC = 0;
                        // The checksum is recomputed over the copied points; a mismatch with the
                        // stored dwSIMCRC shows a message, yet the data is still kept under the
                        // computed value.
                        uSIMCRC = CalcSIM_CRC(ref sim.m_fSIMData, sim.m_nTransCnt);
                        if (uSIMCRC != stepInfos.m_vcStep[i].dwSIMCRC)
                        {
                            MessageBox.Show("SIM文件校验失败");
                        }
                        sim.m_nSIMCRC = uSIMCRC;
                        dictSIMDatas.Add(uSIMCRC, sim);
                    }
                }
            }

            // The staging buffer is cleared after use, so m_fSIMData must be refilled before each
            // call of this method.
            Array.Clear(m_fSIMData, 0, nMaxPointCnt);            
        }       
        /// <summary>
        /// 读取step文件
        /// </summary>
        /// <param name="strStepFilePath">文件路径</param>
        /// <param name="bStdFileType">工步是类型</param>
        /// <param name="stepInfos">流程</param>
        /// <param name="testInfo">测试信息</param>
        /// <returns>读取结果</returns>
        private bool readStepTFile(string strStepFilePath, ref bool bStdFileType, ref StepInfoTS stepInfos, ref TestInfo testInfo)
        {

            bool bRet = false;
            string strError = "";

            // The file is opened for reading only and allows others to keep it open, so read-only
            // files and files held open by another program can still be read.
            FileStream sw_in = new FileStream(strStepFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader binReader = new BinaryReader(sw_in, Encoding.UTF8);

            char[] separator = new char[] { '\\' };

            // The file name is the last backslash-separated segment of the path.
            string[] strAry = strStepFilePath.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            int nLength = strAry.Length;
            string strFileName = strAry[nLength - 1];//文件名称

            if (strFileName.IndexOf(".njob") >= 0)
            {
                // strStepFileTempPath keeps the trailing backslash: "D:\Steps\a.njob" gives
                // "D:\Steps\".
                int nPathLength = strStepFilePath.Length - strFileName.Length;
                //得到没有文件的目录名称；
                strStepFileTempPath = strStepFilePath.Substring(0, nPathLength);
            }

            uint uTotalReadLength = 0;

            uint uHeadReadLength = 0;

            //获取文件长度               
            binReader.BaseStream.Seek(0, SeekOrigin.End);//从文件尾部开始，偏移量使用负值

            // Seeking to the end gives the file length, kept as uint, before rewinding to the
            // start.
            uTotalReadLength = (uint)binReader.BaseStream.Position;
            binReader.BaseStream.Seek(0, SeekOrigin.Begin);//从文件头开始，偏移量使用正指

            //Hscreen    2.12
            bool bStandardHeader = false;
            //判断是否有首结构
            int tmp = binReader.ReadInt32();
            if (NBTDefines.STEP_STRUCT_TYTE90 == tmp)
            {
                bStandardHeader = true;
            }
            else
            {
                bStandardHeader = false;
            }
            binReader.BaseStream.Seek(0, SeekOrigin.Begin);

            if (bStandardHeader)
            {
                bRet = ReadTestInfo(ref bStdFileType, ref testInfo, binReader, ref strError);
            }
            // A headerless file goes straight to step data from offset 0; with a header, the steps
            // are read only if ReadTestInfo succeeded.
            if (!bStandardHeader || bRet)
            {
                uHeadReadLength = (uint)binReader.BaseStream.Position;

                // Everything after the header goes to readCodeFile: a 5000-byte file whose header
                // took 1200 bytes passes 3800 bytes.
                int size = (int)(uTotalReadLength - uHeadReadLength);
                var data = binReader.ReadBytes(size);

                bRet = readCodeFile(ref data, ref stepInfos);//读工步
            }

            // The reader and stream are closed only on this normal path; an exception thrown above
            // leaves them to be closed later by the runtime.
            binReader.Close();
            sw_in.Close();

            return bRet;
        }
        /// <summary>
        /// 读取Temp
        /// </summary>
        /// <param name="strStepFilePath">路径</param>
        /// <param name="bStdFileType">是否需要进行编译和写入文件</param>
        /// <param name="tempstepInfos">temp流程</param>
        /// <param name="testInfo">测试信息</param>
        /// <returns>读取结果</returns>
        private bool readTempStepTFile(string strStepFilePath, ref bool bStdFileType, ref UnStepInfoTS tempstepInfos, ref TestInfo testInfo)
        {

            bool bRet = false;
            string strError = "";


            // Opened for reading only, as in readStepTFile, so read-only files and files held open
            // by another program can still be read.
            FileStream sw_in = new FileStream(strStepFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader binReader = new BinaryReader(sw_in, Encoding.UTF8);

            char[] separator = new char[] { '\\' };

            string[] strAry = strStepFilePath.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            int nLength = strAry.Length;
            string strFileName = strAry[nLength - 1];//文件名称

            // Same directory split as readStepTFile, matched on ".temp" here.
            if (strFileName.IndexOf(".temp") >= 0)//IndexOf:如果str2包含在字符串中，返回位置，否则返回-1
            {
                int nPathLength = strStepFilePath.Length - strFileName.Length;
                //得到没有文件的目录名称；
                strStepFileTempPath = strStepFilePath.Substring(0, nPathLength);
            }

            uint uTotalReadLength = 0;

            //获取文件长度               
            binReader.BaseStream.Seek(0, SeekOrigin.End);//从文件尾部开始，偏移量使用负

            uTotalReadLength = (uint)binReader.BaseStream.Position;
            binReader.BaseStream.Seek(0, SeekOrigin.Begin);//从文件头开始，偏移量使用正

            //Hscreen    2.12
            bool bStandardHeader = false;
            //判断是否有首结构
            int tmp = binReader.ReadInt32();
            // The same header test as readStepTFile: the stream is rewound after peeking.
            if (NBTDefines.STEP_STRUCT_TYTE90 == tmp)
            {
                bStandardHeader = true;
            }
            else
            {
                bStandardHeader = false;
            }
            binReader.BaseStream.Seek(0, SeekOrigin.Begin);

            if (bStandardHeader)
            {
                bRet = ReadTestInfo(ref bStdFileType, ref testInfo, binReader, ref strError);
            }

            if (!bStandardHeader || bRet)
            {
                // A zero result from Decode fails the load, whether or not a standard header was
                // read.
                int res = tempstepInfos.Decode(binReader, ref strError);
                // Closing here as well, because this early return skips the close at the end.
                bRet = (res != 0);
                if (!bRet)
                {
                    binReader.Close();
                    sw_in.Close();
                    return false;
                }
                bool bHasDBCStep = true;
                bHasLoadDBCFile = false;
                strDBCFileFullPath = new string(tempstepInfos.chDBCFileFullPath);
                // An empty DBC path or the strNoDBCPath value means the file has no DBC step, and
                // mainForm's DBC properties are then left unchanged.
                if (strDBCFileFullPath.Equals("") || strDBCFileFullPath.Equals(strNoDBCPath))
                {
                    bHasDBCStep = false;
                }
                if (bHasDBCStep)
                {
                    bHasLoadDBCFile = true;
                    //返回极性，dbc文件路径，工作模式
                    strDBCPath = new string(tempstepInfos.m_StDBCFilePros.chDBCFilePath);
                    mainForm.m_StDBCPros.m_StDBCPros = tempstepInfos.m_StDBCFilePros.m_StDBCPros;
                    mainForm.m_StDBCPros.chDBCFilePath = tempstepInfos.m_StDBCFilePros.chDBCFilePath;
                    mainForm.m_btDBCTransMode = mainForm.m_StDBCPros.m_StDBCPros.m_btTrafMode;
                }
                //正常情况下，temp和njob同时更新，是允许的
                StepInfoTS stepInfos = new StepInfoTS(0);
                // The decoded data is converted to a StepInfoTS so the same build and init code as
                // the .njob path can be reused.
                tempstepInfos.TransUnToStepInfoTS(ref stepInfos);

                //增加变量后，修改TestData,RecordData里面的变量定义index的向量。
                SortDBCVarFromLoad(stepInfos);

                // Here test info is cleared before the build and the step configuration after it,
                // the reverse of readFromTNjob; both must still come before FileDataTInit.
                cleanTestInfo();
                CreateBuildTestFromData(stepInfos);

                //2.0 ADD [Start]参数ParamIDS
                for (int i = 0; i < tempstepInfos.m_ParamNameIDS.Count; i++)
                {
                    // Must follow CreateBuildTestFromData, which clears mainForm.m_vcParamNameS.
                    mainForm.m_vcParamNameS.Add(tempstepInfos.m_ParamNameIDS[i]);
                }
                //2.0 ADD [End]
                cleanAllStepCfg();

                addStepFileToHistory(strStepFilePath);

                FileDataTInit(stepInfos);

                // As in the .njob path, this is a default TestInfo when the file had no header.
                m_testInfo = testInfo;
            }

            binReader.Close();
            sw_in.Close();

            return bRet;
        }
    }
}
