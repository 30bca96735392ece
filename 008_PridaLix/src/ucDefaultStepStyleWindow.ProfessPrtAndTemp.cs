/*
 * Edits the test and step settings held by this control. The battery-model and test-name boxes
 * write their trimmed text into fixed byte buffers in m_testInfo, then rebuild the NDA path shown
 * in itxtNDAPath. The protection button and the temperature-chamber boxes find the selected main
 * step the same way: m_currRow indexes m_dataAdv, its dwStepID goes through SearchStepLineNo, and
 * the 1-based line picks the StepInfoT in m_stepTCfg. Edits set m_bStepFileEdit. SortNewStepID
 * renumbers a step from m_vRest. CSV export runs the file and step checks before asking for a
 * path.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        private void itxtBatteryModel_TextChanged(object sender, EventArgs e)
        {
            // tInfo is taken before the buffer is rewritten, but the rewrite changes the contents
            // of the szBatteryModel array in place, so the path built below still sees the new
            // bytes.
            TestInfo tInfo = m_testInfo;
            byte[] bIn = new byte[1];
            string strBatteryModel = itxtBatteryModel.Text.Trim();
            // Text of 32 or more characters is cut to 31; a 40-character single-byte model becomes
            // 31 bytes. Multi-byte text can still encode longer than the buffer, which the
            // Math.Min below guards against.
            if (strBatteryModel.Length >= 32)
            {
                strBatteryModel = strBatteryModel.Substring(0, 31);
            }

            bIn = Encoding.Default.GetBytes(strBatteryModel);
            // Clearing first stops bytes from an earlier, longer model from remaining after a
            // shorter one is copied in.
            Array.Clear(m_testInfo.szBatteryModel, 0, m_testInfo.szBatteryModel.Length);
            Array.Copy(bIn, m_testInfo.szBatteryModel, Math.Min(bIn.Length, m_testInfo.szBatteryModel.Length));

            // The path is rebuilt from the base strNDAPath and the updated test info on every
            // keystroke, so the shown path follows the typed model.
            string strNDAPath = GetRealNDAPathByTestInfo(this.strNDAPath, tInfo);
            itxtNDAPath.Text = strNDAPath;
        }

        private void itxtTestName_TextChanged(object sender, EventArgs e)
        {
            TestInfo tInfo = m_testInfo;

            byte[] bIn = new byte[1];
            string strBatteryModel = itxtTestName.Text.Trim();
            // Same steps as the battery-model handler, but the name goes into szStepName with a
            // limit of 63 characters.
            if (strBatteryModel.Length >= 64)
            {
                strBatteryModel = strBatteryModel.Substring(0, 63);
            }

            bIn = Encoding.Default.GetBytes(strBatteryModel);
            Array.Clear(m_testInfo.szStepName, 0, m_testInfo.szStepName.Length);
            Array.Copy(bIn, m_testInfo.szStepName, Math.Min(bIn.Length, m_testInfo.szStepName.Length));

            string strNDAPath = GetRealNDAPathByTestInfo(this.strNDAPath, tInfo);
            itxtNDAPath.Text = strNDAPath;
        }


        public void OpenFolderSelectFiles(string pathFile)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            // Quotes are removed so the path cannot end the quoted argument early, and null
            // becomes an empty path; Explorer's /select opens the folder with the file
            // highlighted.
            psi.Arguments = " /select,\"" + (pathFile ?? "").Replace("\"", "") + "\"";
            System.Diagnostics.Process.Start(psi);
        }

        //加载完成一个配置文件后，重编工步ID
        public int SortNewStepID(int nCurrStepID)
        {
            // Returns 1 unless m_bResetStep is set and m_bClearAll is not. Otherwise it starts at
            // nCurrStepID and walks m_vRest in order: each add record at or below the running j
            // raises it by one, and each dec record lowers it. Later records are compared with the
            // updated j. For example, start 5 with add@3, dec@7, add@6: 3≤5 gives 6, then 7>6 is
            // skipped, then 6≤6 gives 7.
            int j = 1;
            if (m_bResetStep)
            {
                j = nCurrStepID;
                if (m_bClearAll)
                {
                    j = 1;
                }
                else
                {
                    for (int i = 0; i < m_vRest.Count; i++)
                    {
                        if (m_vRest[i].btAction == (byte)EnumEditHelper.add)
                        {
                            if (m_vRest[i].nStepID <= j)
                            {
                                j++;
                            }
                        }
                        else if (m_vRest[i].btAction == (byte)EnumEditHelper.dec)
                        {
                            if (m_vRest[i].nStepID <= j)
                            {
                                j--;
                            }
                        }
                    }
                    // Enough deletions could drive j to zero or below, so the result is held at
                    // the first step ID.
                    if (j <= 0)
                        j = 1;

                }
            }
            return j;
        }

        private void btnOpenNDAPath_Click(object sender, EventArgs e)
        {
            string strFullFileName = "";
            strFullFileName = itxtNDAPath.Text;
            // An empty path does nothing. A path that does not exist on disk shows a localized
            // message instead of opening Explorer.
            if (!strFullFileName.Equals(""))
            {
                if (File.Exists(strFullFileName))
                {
                    OpenFolderSelectFiles(strFullFileName);
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_NotExists));
                }
            }
        }

        private void btnProfessPrt_Click(object sender, EventArgs e)
        {
            int currentRow = -1;
            int currentMainRow = -1;

            // A step row must be selected and the list must not be empty. The edit flag is set
            // here, before the dialog opens, so cancelling still leaves the file marked as edited.
            if ((m_currRow >= 0) && (m_dataAdv.Count > 0))
            {
                m_bStepFileEdit = true;
                currentRow = m_dataAdv[m_currRow].dwStepID;
                currentMainRow = SearchStepLineNo(currentRow);
                m_currMainRow = currentMainRow;
            }
            else
            {
                MessageBox.Show("请先选择主工步行！");
                return;
            }

            // SearchStepLineNo gives a 1-based line, so the list index is one less.
            StepInfoT stepCfg = m_stepTCfg[m_currMainRow - 1];

            // The protection parameters of the chosen main step are passed by ref so the dialog
            // edits them directly; the read-only flag is passed along as well.
            winFormProtectParam formProtectParam = new winFormProtectParam(stepCfg, ref stepCfg.mProfPrtParam,mainForm.m_bReadOnly);
            formProtectParam.StartPosition = FormStartPosition.CenterScreen;
            DialogResult result = formProtectParam.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Only a confirmed, writable edit is checked. The check both tidies the parameters
                // and decides whether protection is switched on (1) or off (0).
                if (!mainForm.m_bReadOnly)
                {
                    if(bCheckProfessPrtParamValid(ref stepCfg.mProfPrtParam) == true)
                    {
                        stepCfg.mProfPrtParam.btProPrtEnable = 1;
                    }
                    else
                    {
                        stepCfg.mProfPrtParam.btProPrtEnable = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Goes through nine protection groups and skips any that are not enabled. An enabled group
        /// that has a usable setting makes the result true. An enabled group without one is
        /// switched off, and its numbers are set to zero where it has them. No group stops the walk
        /// early, so every incomplete group is cleared in one pass. For example, CC current
        /// protection with both values at 0 is cleared, while voltage-rise counting with a count of
        /// 3 still returns true.
        /// </summary>
        private bool bCheckProfessPrtParamValid(ref ProfessialProtectParam mProfPrtParam)
        {
            bool bIsCtrl = false;
            if (mProfPrtParam.bAtl_CVSpeedSetting == true)
            {
                // The cap-or-volt flag chooses which sub-setting must be on: true checks the
                // voltage one, false the capacity one. If the chosen one is off, both the group
                // flag and its selector are cleared.
                if (mProfPrtParam.bAtl_CVSpeedCapOrVolt == true)
                {
                    if (mProfPrtParam.bCVVSpeedSetting1 == true)
                    {
                        bIsCtrl = true;
                    }
                    else
                    {
                        mProfPrtParam.bAtl_CVSpeedCapOrVolt = false;
                        mProfPrtParam.bAtl_CVSpeedSetting = false;
                    }
                }
                else
                {
                    if(mProfPrtParam.bCVCapSpeedSetting1 == true)
                    {
                        bIsCtrl = true;
                    }
                    else
                    {
                        mProfPrtParam.bAtl_CVSpeedCapOrVolt = false;
                        mProfPrtParam.bAtl_CVSpeedSetting = false;
                    }
                }
            }

            if (mProfPrtParam.bAtl_CCPrtCurProtect == true)
            {
                // Either the absolute value or the percentage above zero is enough; zero or
                // negative values in both count as not set.
                if ((mProfPrtParam.dAtl_CCPrtCurAbs > 0) || (mProfPrtParam.dAtl_CCPrtCurPerCentage > 0))
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_CCPrtCurProtect = false;
                    mProfPrtParam.dAtl_CCPrtCurAbs = 0;
                    mProfPrtParam.dAtl_CCPrtCurPerCentage = 0;
                }
            }

            if (mProfPrtParam.bAtl_CCVolBiasSetting == true)
            {
                if (mProfPrtParam.bCCVBiasSetting1 == true)
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_CCVolBiasSetting = false;
                }
            }

            if (mProfPrtParam.bAtl_VoltDescendErrorCount == true)
            {
                // A zero count means no error limit, so the group is turned off and its count
                // stays zero.
                if (mProfPrtParam.dwAtl_VoltDescendErrorCount > 0)
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_VoltDescendErrorCount = false;
                    mProfPrtParam.dwAtl_VoltDescendErrorCount = 0;
                }
            }

            if (mProfPrtParam.bAtl_PrtVolProtect == true)
            {
                // The same either-value rule as CC current protection, applied to voltage
                // protection.
                if ((mProfPrtParam.dAtl_PrtVolAbs > 0) || (mProfPrtParam.dAtl_PrtVolPerCentage > 0))
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_PrtVolProtect = false;
                    mProfPrtParam.dAtl_PrtVolAbs = 0;
                    mProfPrtParam.dAtl_PrtVolPerCentage = 0;
                }
            }

            if (mProfPrtParam.bAtl_CurBiasSetting == true)
            {
                if (mProfPrtParam.bCurBiasSetting1 == true)
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_CurBiasSetting = false;
                }
            }

            if (mProfPrtParam.bAtl_CurrRiseErrorCount == true)
            {
                if (mProfPrtParam.dwAtl_CurrRiseErrorCount > 0)
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_CurrRiseErrorCount = false;
                    mProfPrtParam.dwAtl_CurrRiseErrorCount = 0;
                }
            }

            if (mProfPrtParam.bAtl_VoltRiseErrorCount == true)
            {
                if (mProfPrtParam.dwAtl_VoltRiseErrorCount > 0)
                {
                    bIsCtrl = true;
                }
                else
                {
                    mProfPrtParam.bAtl_VoltRiseErrorCount = false;
                    mProfPrtParam.dwAtl_VoltRiseErrorCount = 0;
                }
            }

            if (mProfPrtParam.bAtl_DCVDescendSetting == true)
            {
                // Follows the CV speed pattern: the selector picks the voltage or capacity
                // sub-setting to check, and failing it clears both flags.
                if (mProfPrtParam.bAtl_DCVDescendCapOrVolt == true)
                {
                    if(mProfPrtParam.bDCVVDescendSetting1 == true)
                    {
                        bIsCtrl = true;
                    }
                    else
                    {
                        mProfPrtParam.bAtl_DCVDescendCapOrVolt = false;
                        mProfPrtParam.bAtl_DCVDescendSetting = false;
                    }
                }
                else
                {
                    if (mProfPrtParam.bDCVCapDescendSetting1 == true)
                    {
                        bIsCtrl = true;
                    }
                    else
                    {
                        mProfPrtParam.bAtl_DCVDescendCapOrVolt = false;
                        mProfPrtParam.bAtl_DCVDescendSetting = false;
                    }
                }
            }

            // True only when at least one group is still enabled with a setting after the
            // clean-up.
            return bIsCtrl;
        }
        #region 高低温试验箱相关程序
        private void itxtBoxWorkTemp_Leave(object sender, EventArgs e)
        {
            // Nothing is stored until the steps are initialised and a row is selected; the row
            // must also fall inside both lists.
            if (!m_bInitStep || m_currRow < 0)
                return;

            // 如果选中一行
            int currentRow = -1;        // 用于记录工步行号
            int currentMainRow = -1;    // 用于记录主工步的工步行号
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                currentRow = m_dataAdv[m_currRow].dwStepID;
                currentMainRow = SearchStepLineNo(currentRow);
                // A line of zero or below means the step ID did not map to a main step, so nothing
                // is written.
                if (currentMainRow - 1 >= 0)
                {
                    StepInfoT stepCfg = m_stepTCfg[currentMainRow - 1];

                    string strSelNum = itxtBoxWorkTemp.Text.Trim();
                    if ("" != strSelNum)
                    {
                        // Text accepted by Misc.IsMinusNumber is converted in temperature units.
                        // Any other non-empty text, or an empty box, sets fDefaultValue.
                        // dwWorkTemp is set to 0 in every branch.
                        bool bRet = Misc.IsMinusNumber(strSelNum);

                        m_bStepFileEdit = true;       // 更改有editFlag标志
                        if(bRet)
                        {
                            stepCfg.dwWorkTemp = 0;  // 缺省设为工作态
                            stepCfg.dWorkTempture = Misc.ChangeToValue(strSelNum, EnumUnitType.eUnit_Tempture);
                        }
                        else
                        {
                            stepCfg.dwWorkTemp = 0;
                            stepCfg.dWorkTempture = fDefaultValue;
                        }
                        
                    }
                    else
                    {
                        // Clearing the box resets the temperature but does not set the edit flag.
                        stepCfg.dwWorkTemp = 0;  // 缺省设为工作态
                        stepCfg.dWorkTempture = fDefaultValue;
                    }
                }
            }
        }

        private void itxtBoxTempWave_Leave(object sender, EventArgs e)
        {
            if (!m_bInitStep || m_currRow < 0)
                return;

            // 如果选中一行
            int currentRow = -1;        // 用于记录工步行号
            int currentMainRow = -1;    // 用于记录主工步的工步行号
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                currentRow = m_dataAdv[m_currRow].dwStepID;
                currentMainRow = SearchStepLineNo(currentRow);
                if (currentMainRow - 1 >= 0)
                {
                    StepInfoT stepCfg = m_stepTCfg[currentMainRow - 1];

                    string strSelNum = itxtBoxTempWave.Text.Trim();
                    if ("" != strSelNum)
                    {
                        // Parsing and defaults work as for work temperature, but the result goes
                        // to the temperature bias.
                        bool bRet = Misc.IsMinusNumber(strSelNum);

                        m_bStepFileEdit = true;       // 更改有editFlag标志
                        if(bRet)
                        {
                            stepCfg.dwTempBias = 0;
                            stepCfg.dTemptureBias = Misc.ChangeToValue(strSelNum, EnumUnitType.eUnit_Tempture);
                        }
                        else
                        {
                            stepCfg.dwTempBias = 0;
                            stepCfg.dTemptureBias = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepCfg.dwTempBias = 0;
                        stepCfg.dTemptureBias = fDefaultValue;
                    }
                }
            }
        }

        private void itxtBoxTempKeep_Leave(object sender, EventArgs e)
        {
            if (!m_bInitStep || m_currRow < 0)
                return;

            // 如果选中一行
            int currentRow = -1;        // 用于记录工步行号
            int currentMainRow = -1;    // 用于记录主工步的工步行号
            if (m_currRow < m_dataAdv.Count && m_currRow < m_stepTCfg.Count)
            {
                currentRow = m_dataAdv[m_currRow].dwStepID;
                currentMainRow = SearchStepLineNo(currentRow);
                if (currentMainRow - 1 >= 0)
                {
                    StepInfoT stepCfg = m_stepTCfg[currentMainRow - 1];

                    string strSelNum = itxtBoxTempKeep.Text.Trim();
                    if ("" != strSelNum)
                    {
                        // Keep time only accepts what Misc.IsNumber allows, unlike the two
                        // temperature fields.
                        bool bRet = Misc.IsNumber(strSelNum);

                        m_bStepFileEdit = true;       // 更改有editFlag标志
                        if(bRet)
                        {
                            stepCfg.dwTempKeep = 0;
                            // The converted time is multiplied by 1,000,000 and cast to UInt64,
                            // which drops any fraction; a value of 2.5 is stored as 2,500,000.
                            stepCfg.dTemptureKeep = (UInt64)(Misc.ChangeToValue(strSelNum, EnumUnitType.eUnit_Time_MicrS) * 1000000);
                        }
                        else
                        {
                            stepCfg.dwTempKeep = 0;
                            stepCfg.dTemptureKeep = fDefaultValue;
                        }
                    }
                    else
                    {
                        stepCfg.dwTempKeep = 0;
                        stepCfg.dTemptureKeep = fDefaultValue;
                    }
                }
            }
        }
        #endregion 

        private void btnExpCSV_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip text is fetched in the current language each time the pointer enters, so
            // it follows any change of language.
            ttpBtnInfo.SetToolTip(btnExpCSV, multLangMng.GetLangStr(EnumLangID.BuildTest_ExportCSVFile));
        }

        //导出为BTS CSV文件
        private void btnExpCSV_Click(object sender, EventArgs e)
        {
            bool bParamsOk = false;

            // 检查是否有还没有创建file
            bool bFileCreate = bCheckFileParam();
            // Both checks run before the dialog; the save dialog opens only when the file
            // parameters and all step parameters pass.
            bParamsOk = stepsParamsCheck(true, false, true, false);
            if (bFileCreate && bParamsOk)
            {
                // 打开文件对话框
                SaveFileDialog dlgSave = new SaveFileDialog();      //实例化save file dialog

                string openTitleCSV = multLangMng.GetLangStr(EnumLangID.BuildTest_ExportCSVFile);
                dlgSave.Title = openTitleCSV;          //设置save file dialog标题头

                dlgSave.FileName = "File1";         //设置文件名

                string strMesCSV = multLangMng.GetLangStr(EnumLangID.BTSC_StepFile);
                strMesCSV += " BTS9系列(*.csv)|*.CSV||";
                dlgSave.Filter = strMesCSV;//设置文件类型
                // Cancelling the dialog exits without writing anything.
                if (dlgSave.ShowDialog() != DialogResult.OK)         //如果选择了文件并点击了保存按钮
                {
                    return;
                }

                string strCSVFile = dlgSave.FileName;       //获取保存对话框fileName属性的文件名及目录
                // The chosen path is shown to the user before saveCSVStepFile writes the steps to
                // it.
                MessageBox.Show(strCSVFile);

                saveCSVStepFile(strCSVFile);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on an explicit dispose, not from
            // a finalizer, before the base control cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
