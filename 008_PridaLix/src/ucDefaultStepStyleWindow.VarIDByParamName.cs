/*
 * Prepares and saves step files for the default step-style control, and translates between
 * parameter-name list indexes and the variable IDs held by the main form. Step data is collected,
 * saved as a temp file, or turned into a binary ".njob" or a CSV file, with the previous temp file
 * kept as a timestamped backup until the write succeeds. IDs below 0x10000 are positions in
 * mainForm.m_vcParamNameS. Larger IDs carry their source in the top byte and are resolved through
 * the custom-variable or message sub-pack collections. The ID helpers that add names append to
 * that shared list and return the new entry's position.
 */
namespace PridaLix
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Returns true only when step data was gathered and written to a file ending in ".temp".
        /// m_currStepFile is set even when validation later rejects the name. With bNoteFlg false,
        /// an existing file is replaced without asking.
        /// </summary>
        public bool saveTempStepFile(string fileName, bool bNoteFlg = true)
        {
            this.m_currStepFile = fileName;
            string destFileName = "";
            if (!fileName.EndsWith(".temp"))
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileFormatError), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // An existing file is first renamed to a backup so it can be restored if gathering or
            // writing fails, and deleted once the new file is written.
            if (File.Exists(fileName))
            {
                if (bNoteFlg && (MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_FileHasEx), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OKCancel) != DialogResult.OK))
                {
                    return false;
                }
                // The backup suffix is the whole number of UTC seconds since the date built here,
                // so repeated saves give distinct backup names.
                TimeSpan span = DateTime.UtcNow - new DateTime(0x7b2, 1, 1, 0, 0, 0, 0);
                string extension = Convert.ToInt64(span.TotalSeconds).ToString();
                destFileName = fileName + "_" + extension;
                File.Move(fileName, destFileName);
                File.Delete(fileName);
            }
            StepInfoTS mStepInfos = new StepInfoTS(0);
            TestInfo mTestInfo = new TestInfo();
            bool fNoteError = false;
            bool ret = false;
            string strErrName = "";
            // GetStepTS fills the step and test info through ref parameters, and its boolean
            // result decides whether anything is written.
            if (this.GetStepTS(ref mStepInfos, ref mTestInfo, ref fNoteError, ref ret, ref strErrName))
            {
                if (this.WriteTToTempjob(fileName, mStepInfos, mTestInfo))
                {
                    this.txtRootPathInputEdit(true);
                    if ("" != destFileName)
                    {
                        File.Delete(destFileName);
                    }
                    return true;
                }
            }
            else if ("" != destFileName)
            {
                File.Delete(fileName);
                File.Move(destFileName, fileName);
                destFileName = "";
            }
            // This point is reached both when gathering fails and when gathering succeeds but
            // WriteTToTempjob fails. In the second case the partly written file is replaced by the
            // backup below.
            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_GetStepInfoFail), multLangMng.GetLangStr(EnumLangID.BuildTest_ErrHit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if ("" != destFileName)
            {
                File.Delete(fileName);
                File.Move(destFileName, fileName);
            }
            return false;
        }

        /// <summary>
        /// Copies the main form's NG parameters and SetSMB entries into mStepInfos, then rewrites
        /// every step field marked as variable-valued from a parameter-name index to a resolved
        /// variable ID. Returns false if any index was past the end of m_vcParamNameS. Such a value
        /// is kept as it was, and processing continues with the other fields.
        /// </summary>
        private bool UpdateConstomStepVarID(ref StepInfoTS mStepInfos)
        {
            int nStepCount = 0;
            uint paramNameID = 0;
            bool bAllIDsFound = true;
            MsgSubPackTS mBusSubPackInfoS = this.mainForm.m_BusSubPackTS;
            ConstomVarS mAddConstomVarS = this.mainForm.m_AddConstomVarS;
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            NGParameterStS mNGParameterStS = this.mainForm.m_NGParameters;
            SetSMBStS mSetSMBStS = this.mainForm.m_SetSMBsts;
            // The target lists are cleared before copying, so repeated calls do not pile up
            // entries. Rows flagged m_bSpaceRow are skipped, so only real NG parameter rows are
            // carried into the step data.
            mStepInfos.m_NgParameters.m_vcNGParameterStS.Clear();
            for (int i = 0; i < mNGParameterStS.m_vcNGParameterStS.Count; i++)
            {
                if (!mNGParameterStS.m_vcNGParameterStS[i].m_bSpaceRow)
                {
                    NGParameterSt item = mNGParameterStS.m_vcNGParameterStS[i].CopyClone();
                    mStepInfos.m_NgParameters.m_vcNGParameterStS.Add(item);
                }
            }
            mStepInfos.m_SetSMBsts.m_vcSetSMBStS.Clear();
            for (int j = 0; j < mSetSMBStS.m_vcSetSMBStS.Count; j++)
            {
                SetSMBSt st3 = mSetSMBStS.m_vcSetSMBStS[j].CopyClone();
                mStepInfos.m_SetSMBsts.m_vcSetSMBStS.Add(st3);
            }
            nStepCount = mStepInfos.m_vcStep.Count<StepInfoT>();
            for (int k = 0; k < nStepCount; k++)
            {
                int nParamIndex;
                // Example: dwCtlParam 3 with five names in the list becomes the ID found for entry
                // 3. With dwCtlParam 7, the value stays 7 and the method will return false.
                if (mStepInfos.m_vcStep[k].boCtlParamValType)
                {
                    nParamIndex = (int) mStepInfos.m_vcStep[k].dwCtlParam;
                    if (nParamIndex < vcParamNameS.Count<ParamName>())
                    {
                        paramNameID = this.gGetVarIDByParamName(vcParamNameS[nParamIndex]);
                    }
                    else
                    {
                        bAllIDsFound = false;
                        paramNameID = mStepInfos.m_vcStep[k].dwCtlParam;
                    }
                    mStepInfos.m_vcStep[k].dwCtlParam = paramNameID;
                }
                if (mStepInfos.m_vcStep[k].boCtlVoltValType)
                {
                    nParamIndex = (int) mStepInfos.m_vcStep[k].dwCtlVolt;
                    if (nParamIndex < vcParamNameS.Count<ParamName>())
                    {
                        paramNameID = this.gGetVarIDByParamName(vcParamNameS[nParamIndex]);
                    }
                    else
                    {
                        bAllIDsFound = false;
                        paramNameID = mStepInfos.m_vcStep[k].dwCtlVolt;
                    }
                    mStepInfos.m_vcStep[k].dwCtlVolt = paramNameID;
                }
                // Only stop conditions whose enable bit is set and whose slot is non-null are
                // translated. Every slot of m_vcStopCondParam is visited, whatever the number of
                // steps.
                for (int m = 0; m < mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam.Length; m++)
                {
                    if (mStepInfos.m_vcStep[k].IsEnableStopCondPrmBit(m) && (mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m] != null))
                    {
                        if (mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].m_bEndCondValueType)
                        {
                            nParamIndex = (int) mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCondValID;
                            if (nParamIndex < vcParamNameS.Count<ParamName>())
                            {
                                paramNameID = this.gGetVarIDByParamName(vcParamNameS[nParamIndex]);
                            }
                            else
                            {
                                bAllIDsFound = false;
                                paramNameID = mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCondValID;
                            }
                            mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCondValID = paramNameID;
                        }
                        // This field is translated only for conditions whose endCond equals 0x30.
                        // The value field and the call-parameter field each have their own flags.
                        if (mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCond == 0x30)
                        {
                            nParamIndex = (int) mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCondOtherID;
                            if (nParamIndex < vcParamNameS.Count<ParamName>())
                            {
                                paramNameID = this.gGetVarIDByParamName(vcParamNameS[nParamIndex]);
                            }
                            else
                            {
                                bAllIDsFound = false;
                                paramNameID = mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCondOtherID;
                            }
                            mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].endCondOtherID = paramNameID;
                        }
                        if (mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].m_bCallPrm)
                        {
                            nParamIndex = (int) mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].dwCallPrm;
                            if (nParamIndex < vcParamNameS.Count<ParamName>())
                            {
                                paramNameID = this.gGetVarIDByParamName(vcParamNameS[nParamIndex]);
                            }
                            else
                            {
                                bAllIDsFound = false;
                                paramNameID = mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].dwCallPrm;
                            }
                            mStepInfos.m_vcStep[k].m_vcStopParamS.m_vcStopCondParam[m].dwCallPrm = paramNameID;
                        }
                    }
                }
            }
            return bAllIDsFound;
        }

        /// <summary>
        /// Looks up the variable ID for a list entry by its name. Type 1 searches the custom
        /// variables and type 2 the bus sub-packs. Any other type gives 0.
        /// </summary>
        private uint gGetVarIDByParamName(ParamName hParamName)
        {
            uint varID = 0;
            string strName = "";
            strName = hParamName.strName;
            if (hParamName.nType == 1)
            {
                varID = this.mainForm.m_AddConstomVarS.gGetVarID(strName);
            }
            else if (hParamName.nType == 2)
            {
                varID = this.mainForm.m_BusSubPackTS.gGetIDByName(strName);
            }
            return varID;
        }

        /// <summary>
        /// Gives the data type for a list entry. The default is eValue_u8 when the type is neither
        /// 1 nor 2. A type 1 name that the custom-variable lookup does not find falls back to
        /// eValue_float. Type 2 asks m_MsgSubPackTAddS rather than the bus sub-pack set used for
        /// IDs.
        /// </summary>
        private TagValueType gGetVarDataTypeByParamName(ParamName hParamName)
        {
            string strName = "";
            strName = hParamName.strName;
            TagValueType eValue_u = TagValueType.eValue_u8;
            if (hParamName.nType == 1)
            {
                if (!this.mainForm.m_AddConstomVarS.gGetVarDataType(strName, ref eValue_u))
                {
                    eValue_u = TagValueType.eValue_float;
                }
            }
            else if (hParamName.nType == 2)
            {
                eValue_u = this.mainForm.m_MsgSubPackTAddS.gGetMsgDataTypeByName(strName);
            }
            return eValue_u;
        }

        /// <summary>
        /// Turns an ID back into a name, returning an empty string when it cannot. A message box
        /// names the missing ID whenever a lookup fails.
        /// </summary>
        public string getParamNameByID(uint dwVarID)
        {
            string strName = "";
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            // IDs below 0x10000 are positions in m_vcParamNameS, not variable IDs.
            if (dwVarID < 0x10000)
            {
                if (dwVarID < vcParamNameS.Count)
                {
                    strName = vcParamNameS.ElementAt<ParamName>((int) dwVarID).strName;
                }
                else
                {
                    MessageBox.Show("getParamNameByID:: Var From mainForm.m_vcParamNameS, Lost Define! ID：" + dwVarID.ToString());
                }
                return strName;
            }
            // The top byte selects the source. For example, 0x02000005 masks to 0x02000000 and is
            // looked up among message sub-packs. A top byte outside the four handled values gives
            // an empty string without any message.
            switch (dwVarID & 0xFF000000u)
            {
                case 0x1000000:
                case 0x4000000:
                {
                    ConstomVar var = new ConstomVar();
                    var = this.mainForm.m_AddConstomVarS.gGetConstomVarByID(dwVarID);
                    if (var != null)
                    {
                        // The name comes from the full char array, so any padding characters
                        // stored in m_vcchName stay in the returned string.
                        strName = new string(var.m_vcchName);
                        return strName;
                    }
                    MessageBox.Show("getParamNameByID:: Var From mainForm.m_AddConstomVarS Lost Define ! ID：" + dwVarID.ToString());
                    return strName;
                }
                case 0x2000000:
                case 0x3000000:
                {
                    MsgSubPackT t = new MsgSubPackT();
                    t = this.mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwVarID);
                    if (t != null)
                    {
                        strName = new string(t.m_vcchName);
                        return strName;
                    }
                    MessageBox.Show("getParamNameByID:: Var From mainForm.m_MsgSubPackTAddS Lost Define! ID：" + dwVarID.ToString());
                    return strName;
                }
            }
            return strName;
        }

        /// <summary>
        /// Works like getParamNameByID, except that failed custom-variable and message sub-pack
        /// lookups return an empty string silently. An out-of-range list index still shows a
        /// message.
        /// </summary>
        public string getParamNameByIDNoTips(uint dwVarID)
        {
            string strName = "";
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            if (dwVarID < 0x10000)
            {
                if (dwVarID < vcParamNameS.Count)
                {
                    strName = vcParamNameS.ElementAt<ParamName>((int) dwVarID).strName;
                }
                else
                {
                    MessageBox.Show("getParamNameByID:: Var From mainForm.m_vcParamNameS, Lost Define! ID：" + dwVarID.ToString());
                }
                return strName;
            }
            switch (dwVarID & 0xFF000000u)
            {
                case 0x1000000:
                case 0x4000000:
                {
                    ConstomVar var = new ConstomVar();
                    var = this.mainForm.m_AddConstomVarS.gGetConstomVarByID(dwVarID);
                    if (var != null)
                    {
                        strName = new string(var.m_vcchName);
                    }
                    return strName;
                }
                case 0x2000000:
                case 0x3000000:
                {
                    MsgSubPackT t = new MsgSubPackT();
                    t = this.mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwVarID);
                    if (t != null)
                    {
                        strName = new string(t.m_vcchName);
                    }
                    return strName;
                }
            }
            return strName;
        }

        /// <summary>
        /// IDs of 0x10000 and above always count as variables. A smaller ID counts only when it is
        /// a valid list position and CheckIsVar accepts that entry's name. Out-of-range indexes
        /// give false.
        /// </summary>
        private bool bCheckParamNameIsVarByID(uint dwVarID)
        {
            bool bIsVar = false;
            string inStr = "";
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            if (dwVarID < 0x10000)
            {
                if (dwVarID < vcParamNameS.Count)
                {
                    inStr = vcParamNameS.ElementAt<ParamName>((int) dwVarID).strName;
                    int nType = 0;
                    if (this.CheckIsVar(inStr, ref nType))
                    {
                        return true;
                    }
                }
                return bIsVar;
            }
            bIsVar = true;
            return bIsVar;
        }

        /// <summary>
        /// For an ID of 0x10000 or more, appends a new list entry named str, with type 1 or 2
        /// chosen by the ID's top byte, and returns its position, the list count before the append.
        /// No check is made for an existing entry, so repeated calls add duplicates. IDs below
        /// 0x10000 and unhandled top bytes return 0 and add nothing.
        /// </summary>
        private uint gGetParamNameIDByReloadID(uint dwInVarID, string str)
        {
            uint count = 0;
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            if (dwInVarID < 0x10000)
            {
                return 0;
            }
            switch (dwInVarID & 0xFF000000u)
            {
                case 0x1000000:
                case 0x4000000:
                {
                    // Example: with four entries already in the list, the new entry is stored at
                    // index 4 and 4 is returned.
                    count = (uint) vcParamNameS.Count<ParamName>();
                    ParamName item = new ParamName();
                    item.strName = str;
                    item.nType = 1;
                    vcParamNameS.Add(item);
                    return count;
                }
                case 0x2000000:
                case 0x3000000:
                {
                    count = (uint) vcParamNameS.Count<ParamName>();
                    ParamName name2 = new ParamName();
                    name2.strName = str;
                    name2.nType = 2;
                    vcParamNameS.Add(name2);
                    return count;
                }
            }
            return count;
        }

        /// <summary>
        /// Takes the selection made in a selection window. For an auxiliary variable it returns 0
        /// and sets str to the auxiliary name without touching the list. Mode 1 appends the
        /// selected custom variable as type 1 and mode 2 appends the selected message sub-pack as
        /// type 2, each returning the new index. Other modes return 0 and leave str unchanged.
        /// </summary>
        private uint gGetParamNameIDBywinSel(ref winFromSelConstom pwinFromSelConstom, ref string str)
        {
            uint count = 0;
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            if (!pwinFromSelConstom.m_bAuxVar)
            {
                if (pwinFromSelConstom.m_btMode == 1)
                {
                    ConstomVar m_ConstomSel = pwinFromSelConstom.m_ConstomSel;
                    str = new string(m_ConstomSel.m_vcchName);
                    count = (uint) vcParamNameS.Count<ParamName>();
                    ParamName item = new ParamName();
                    item.strName = str;
                    item.nType = 1;
                    vcParamNameS.Add(item);
                }
                else if (pwinFromSelConstom.m_btMode == 2)
                {
                    MsgSubPackT m_MsgSubPack = pwinFromSelConstom.m_MsgSubPack;
                    str = new string(m_MsgSubPack.m_vcchName);
                    count = (uint) vcParamNameS.Count<ParamName>();
                    ParamName name2 = new ParamName();
                    name2.strName = str;
                    name2.nType = 2;
                    vcParamNameS.Add(name2);
                }
                return count;
            }
            count = 0;
            str = pwinFromSelConstom.strAuxName;
            return count;
        }

        /// <summary>
        /// Appends strName with the given type and returns its new index. Types other than 1 and 2
        /// return 0 and append nothing.
        /// </summary>
        private uint gGetVarIDByVarNameType(string strName, int nType)
        {
            uint count = 0;
            List<ParamName> vcParamNameS = this.mainForm.m_vcParamNameS;
            if (nType == 1)
            {
                count = (uint) vcParamNameS.Count<ParamName>();
                ParamName item = new ParamName();
                item.strName = strName;
                item.nType = 1;
                vcParamNameS.Add(item);
                return count;
            }
            if (nType == 2)
            {
                count = (uint) vcParamNameS.Count<ParamName>();
                ParamName name2 = new ParamName();
                name2.strName = strName;
                name2.nType = 2;
                vcParamNameS.Add(name2);
            }
            return count;
        }

        /// <summary>
        /// Stores the recent step-file list in the INI file at m_strFilePath. The count goes under
        /// filePathCount and each path under filePathList as Item0, Item1 and so on.
        /// </summary>
        public void autoSaveStepFileHistory()
        {
            string val = $"{this.m_listHistoryStepFiles.Count}";
            WritePrivateProfileString("filePathCount", "value", val, this.m_strFilePath);
            // A null key makes WritePrivateProfileString delete the whole section. Clearing it
            // before writing removes ItemN keys left over from an earlier, longer list.
            WritePrivateProfileString("filePathList", null, null, this.m_strFilePath);
            for (int i = 0; i < this.m_listHistoryStepFiles.Count; i++)
            {
                string key = $"Item{i}";
                WritePrivateProfileString("filePathList", key, this.m_listHistoryStepFiles[i], this.m_strFilePath);
            }
        }

        /// <summary>
        /// Re-resolves each record entry's dwVarID from its stored name. Data source 1 uses the
        /// custom variables and 2 the bus sub-packs. Entries with any other source keep their ID.
        /// </summary>
        private void UpdateRecordFileID()
        {
            int count = this.mRecordDataStSM.m_vcRecordDataSt.Count<RecordDataSt>();
            string str = "";
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < this.mRecordDataStSM.m_vcRecordDataSt.Count<RecordDataSt>(); j++)
                {
                    // The name is rebuilt from the char array on each pass, so the lookup uses
                    // whatever m_vcchName holds, including any trailing padding.
                    str = new string(this.mRecordDataStSM.m_vcRecordDataSt[i].m_vcchName);
                    if (this.mRecordDataStSM.m_vcRecordDataSt[i].btDataSrc == 1)
                    {
                        this.mRecordDataStSM.m_vcRecordDataSt[i].dwVarID = this.mainForm.m_AddConstomVarS.gGetVarID(str);
                    }
                    else if (this.mRecordDataStSM.m_vcRecordDataSt[i].btDataSrc == 2)
                    {
                        this.mRecordDataStSM.m_vcRecordDataSt[i].dwVarID = this.mainForm.m_BusSubPackTS.gGetIDByName(str);
                    }
                }
            }
        }

        /// <summary>
        /// Does for the real-time data entries what UpdateRecordFileID does for record entries,
        /// resolving dwVarID from the stored name by data source.
        /// </summary>
        private void UpdateRTFileID()
        {
            int count = this.mRTDataStSM.m_vcRTDataSt.Count<RTDataSt>();
            string str = "";
            for (int i = 0; i < count; i++)
            {
                str = new string(this.mRTDataStSM.m_vcRTDataSt[i].m_vcchName);
                if (this.mRTDataStSM.m_vcRTDataSt[i].btDataSrc == 1)
                {
                    this.mRTDataStSM.m_vcRTDataSt[i].dwVarID = this.mainForm.m_AddConstomVarS.gGetVarID(str);
                }
                else if (this.mRTDataStSM.m_vcRTDataSt[i].btDataSrc == 2)
                {
                    this.mRTDataStSM.m_vcRTDataSt[i].dwVarID = this.mainForm.m_BusSubPackTS.gGetIDByName(str);
                }
            }
        }

        /// <summary>
        /// Writes a binary job file: the test info first, then the generated code bytes. The file
        /// is created or truncated before any check, and deleted again if a stage fails, so a
        /// failed call leaves no file at that path.
        /// </summary>
        private bool WriteTToNjob(string strStepFilePath, StepInfoTS m_StepInfos, TestInfo m_TestInfo)
        {
            string[] strArray = null;
            int length = 0;
            byte[] buffer = new byte[nMaxStepBufLen];
            FileStream output = new FileStream(strStepFilePath, FileMode.Create);
            BinaryWriter wr = new BinaryWriter(output, Encoding.UTF8);
            bool bWriteOk = true;
            string strInfo = "";
            int nCodeLen = 0;
            string strName = "";
            // For a ".njob" path, the last backslash-separated segment, minus ".njob", is encoded
            // with the system default code page into m_testInfo.szFileName after that array is
            // zeroed. For example, C:\jobs\a.njob stores the bytes of "a". A name whose bytes are
            // longer than szFileName makes Array.Copy throw.
            if (strStepFilePath.EndsWith(".njob"))
            {
                strName = strStepFilePath;
                strArray = strName.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);
                length = strArray.Length;
                string strFileName = strArray[length - 1];
                if (strFileName.EndsWith(".njob"))
                {
                    byte[] bytes = new byte[1];
                    strName = strFileName.Replace(".njob", "");
                    bytes = Encoding.Default.GetBytes(strName);
                    Array.Clear(m_testInfo.szFileName, 0, m_testInfo.szFileName.Length);
                    Array.Copy(bytes, m_testInfo.szFileName, bytes.Length);
                }
            }
            // The stages run in order, and each one runs only if the one before it succeeded: test
            // info, PreSpecialCodeData, then WriteMidCodeData into buffer.
            if (!this.WriteTestInfo(m_TestInfo, wr))
            {
                bWriteOk = false;
            }
            else if (!this.PreSpecialCodeData(ref m_StepInfos, m_testInfo, ref strInfo))
            {
                bWriteOk = false;
            }
            else
            {
                nCodeLen = this.WriteMidCodeData(ref buffer, ref m_StepInfos, m_testInfo, ref strInfo);
                // WriteMidCodeData returns the number of bytes it put in buffer. Zero is treated
                // as failure, and in that case nothing after the test info is written.
                if (nCodeLen == 0)
                {
                    bWriteOk = false;
                }
                else
                {
                    wr.Write(buffer, 0, nCodeLen);
                }
            }
            // The writer and stream are closed before the delete, because the open FileStream
            // keeps the file in use.
            wr.Flush();
            wr.Close();
            output.Close();
            if (!bWriteOk)
            {
                File.Delete(strStepFilePath);
            }
            return bWriteOk;
        }

        /// <summary>
        /// Runs the same code-preparation and generation steps as WriteTToNjob, without writing the
        /// test info and without saving the generated bytes. Only when both succeed is WriteCSVFile
        /// called, so a generation failure means no CSV file is written.
        /// </summary>
        private bool WriteTToCSVNjob(string strStepFilePath, StepInfoTS m_StepInfos, TestInfo m_TestInfo)
        {
            byte[] buffer = new byte[nMaxStepBufLen];
            bool bWriteOk = true;
            string strInfo = "";
            int nCodeLen = 0;
            if (!this.PreSpecialCodeData(ref m_StepInfos, m_testInfo, ref strInfo))
            {
                bWriteOk = false;
            }
            else
            {
                nCodeLen = this.WriteMidCodeData(ref buffer, ref m_StepInfos, m_testInfo, ref strInfo);
                if (nCodeLen == 0)
                {
                    bWriteOk = false;
                }
            }
            if (bWriteOk)
            {
                bWriteOk = this.WriteCSVFile(strStepFilePath, m_StepInfos, m_testInfo);
            }
            return bWriteOk;
        }
    }
}
