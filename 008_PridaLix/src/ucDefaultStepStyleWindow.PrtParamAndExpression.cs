/*
 * Turns the steps edited in this control into a sectioned binary test program, built in fixed-size
 * memory buffers. PreSpecialCodeData runs the full build in order: it converts step variables and
 * assigns IDs, encodes a header and a placeholder section index, then writes each section (assist
 * data, constants and custom initial values, instructions, record field IDs, real-time data, stack
 * data) and back-patches that section's index entry with its start and length. CheckExpression
 * runs the opening part of the same sequence in a scratch buffer only to validate the steps and
 * the record size. The other helpers turn protection limits and NG-parameter limits into entries
 * of the constant pools on mainForm. Both builds share and change mainForm's global ID counters,
 * mFileProsAndIndex, mStepComAssistData and mRecordDataStSM, so the order of calls matters: later
 * IDs are counted from what was allocated or written earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
namespace PridaLix {
    public partial class ucDefaultStepStyleWindow : UserControl {
        #region UI方法
        /// <summary>
        /// 写入到具体的表达式文件中
        /// </summary>
        /// <param name="str"></param>
        private void WriteExprWithID(string str) {
            // Appends one text entry to log\ExprWithID.txt under the startup folder. OpenOrCreate
            // keeps the existing content, and the seek below moves to the end so the entry goes
            // after that content instead of overwriting it from offset zero. The log folder must
            // already exist, because FileStream does not create directories.
            using (FileStream fs = new FileStream(Application.StartupPath + @"\log\ExprWithID.txt", FileMode.OpenOrCreate, FileAccess.Write)) {
                using (StreamWriter swriter = new StreamWriter(fs)) {
                    swriter.BaseStream.Seek(0, SeekOrigin.End);
                    // The format ends with "\n" and WriteLine adds its own line terminator, so
                    // each entry is followed by an empty line.
                    swriter.WriteLine("{0}\n", str, DateTime.Now);
                    swriter.Flush();
                }
            }
        }
        /// <summary>
        /// Empties the same log file: FileMode.Create truncates an existing file to zero length or
        /// creates a new one, and the using block closes it at once without writing anything.
        /// </summary>
        private void ClearExprWithID() {
            using (FileStream fs = new FileStream(Application.StartupPath + @"\log\ExprWithID.txt", FileMode.Create, FileAccess.Write)) {
            }
        }


        #endregion
        #region 二进制测试程序处理方法私有方法
        /// <summary>
        /// 转化步次的NG参数ID
        /// </summary>
        /// <param name="stepInfoT"></param>
        /// <param name="stepInfoExcuteTmp"></param>
        private void TransStepTPrtParam(ref StepInfoT stepInfoT,ref StepInfoExcute stepInfoExcuteTmp) {
            // Each protection or recovery limit of the step that differs from fDefaultValue
            // becomes one IDRefValueID pair. dwValID is the fixed target ID for that limit, and
            // dwValueID is the ID of the limit's value in a constant pool. Limits left at
            // fDefaultValue add nothing, so the list only carries limits that were set. Pairs are
            // appended after whatever the list already holds, in the order of the checks below.
            uint dwValueID = 0;
            List<ParamName> chMCblk = mainForm.m_vcParamNameS;
            // The comparison is exact, so a limit counts as unset only when it equals
            // fDefaultValue bit for bit.
            if (stepInfoT.dPrtVoltUpperValue != fDefaultValue) {
                // The limit is narrowed to float before the lookup, so it must match an entry of
                // the float pool m_FConstVarS at float precision.
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtVoltUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x06000031;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtVoltLowerValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtVoltLowerValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x06000030;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtCurrUpperValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtCurrUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600002F;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtCurrLowerValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtCurrLowerValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600002E;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtCapUpperValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtCapUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x06000040;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtEngUpperValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtEngUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x06000041;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtVoltInspectValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtVoltInspectValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003C;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtTemptureUpperValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtTemptureUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x06000037;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtTemptureLowerValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtTemptureLowerValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x06000036;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtSingleVoltUpperValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtSingleVoltUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003E;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtSingleVoltLowerValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtSingleVoltLowerValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003E;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtOpenVoltUpperValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtOpenVoltUpperValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003E;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtOpenVoltLowerValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtOpenVoltLowerValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003E;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }
            if (stepInfoT.dPrtVoltDiffValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtVoltDiffValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003E;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }

            if (stepInfoT.dPrtCurrDiffValue != fDefaultValue) {
                dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dPrtCurrDiffValue);
                IDRefValueID refValueIDTmp = new IDRefValueID();
                refValueIDTmp.dwValID = 0x0600003D;
                refValueIDTmp.dwValueID = dwValueID;
                stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
            }

            // Recovery time, voltage and current are converted only for steps that are neither
            // pulse nor cycle steps. For those two step types these fields are ignored even when
            // set.
            if ((stepInfoT.btStepType != EnumStepType.stPulse) && (stepInfoT.btStepType != EnumStepType.stCycle)) {

                if (stepInfoT.dRcrTimeValue != fDefaultValue) {
                    uint dwValueIDTmp1 = 0;
                    uint dwValueIDTmp2 = 0;

                    // A zero time is replaced by 1000000 before the split. Because stepInfoT is
                    // passed by ref, the caller's step also holds 1000000 afterwards.
                    if (stepInfoT.dRcrTimeValue == 0) {
                        stepInfoT.dRcrTimeValue = 1000000;//第一步恒流充电至第二步恒流充电时刻时，截至时间为0
                    }
                    // The time is split into a pair for the u32u32 pool: the whole number of
                    // millions, and the remainder multiplied by 1000. For example, 2500000 gives 2
                    // and 500000 * 1000 = 500000000, and a zero time, now 1000000, gives 1 and 0.
                    dwValueIDTmp1 = (uint)(stepInfoT.dRcrTimeValue / 1000000);
                    dwValueIDTmp2 = (uint)(stepInfoT.dRcrTimeValue % 1000000 * 1000);
                    // Unlike the other limits, this lookup uses m_U32U32ConstVarS, so the pair
                    // must match an entry of that pool rather than a float constant.
                    dwValueID = mainForm.m_U32U32ConstVarS.gGetIDByValue(dwValueIDTmp1, dwValueIDTmp2);
                    IDRefValueID refValueIDTmp = new IDRefValueID();
                    refValueIDTmp.dwValID = 0x06000013;
                    refValueIDTmp.dwValueID = dwValueID;
                    stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
                }
                if (stepInfoT.dRcrVoltValue != fDefaultValue) {
                    dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dRcrVoltValue);
                    IDRefValueID refValueIDTmp = new IDRefValueID();
                    refValueIDTmp.dwValueID = dwValueID;
                    refValueIDTmp.dwValID = 0x06000015;
                    stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
                }
                if (stepInfoT.dRcrCurrValue != fDefaultValue) {
                    dwValueID = mainForm.m_FConstVarS.gGetIDByValue((float)stepInfoT.dRcrCurrValue);
                    IDRefValueID refValueIDTmp = new IDRefValueID();
                    refValueIDTmp.dwValID = 0x06000014;
                    refValueIDTmp.dwValueID = dwValueID;
                    stepInfoExcuteTmp.m_hIDRefValueIDs.m_vcIDRefValueID.Add(refValueIDTmp);
                }
            }
        }

        /// <summary>
        /// Runs the opening part of the build in a scratch buffer and keeps none of the output. The
        /// steps are: variable conversion, ID assignment, header, section index, assist-data
        /// section, system constants and step conversion. It returns false with no message when a
        /// conversion fails, false with strError set when the record fields are too large, and true
        /// otherwise.
        /// </summary>
        private bool CheckExpression(ref StepInfoTS m_StepInfos, TestInfo m_TestInfo, ref string strError) {
            // The MemoryStream wraps a byte array of m_nExeStepLen bytes, so it cannot grow;
            // writing past that length throws.
            System.IO.Stream mStream = new System.IO.MemoryStream(new byte[m_nExeStepLen]);
            System.IO.BinaryWriter binStream = new System.IO.BinaryWriter(mStream);
            byte[] tmpBt = new byte[3];
            // fChgMaxVolt is copied into the step set before conversion, so the caller's
            // StepInfoTS carries it afterwards.
            m_StepInfos.m_DBTestInfoExpand.fChgMaxValue = fChgMaxVolt;
            // IDs for variables without memory start at 16384. SetNoMemoryVarID receives this
            // counter by ref, and the later ID calculations build on the value it leaves.
            mainForm.m_dwGlbalIDNoMem = 16384;
            uint dwIDNum = 0;

            // Step variables are collected before any ID assignment or encoding. A false result
            // stops the check before anything is written.
            if (false == TransStepVarToList(m_StepInfos)) {
                return false;
            }

            SetNoMemoryVarID(ref mFileProsAndIndex, ref mainForm.m_dwGlbalIDNoMem, ref dwIDNum);
            // The stream starts empty, so nBasePos is 0 here. It is the reference point for
            // counting the bytes written when the next global ID is derived.
            long nBasePos = binStream.BaseStream.Position;
            // The header is stamped with a section count of 11, a zero CRC and version 1, then
            // encoded in front of the section index.
            mFileProsAndIndex.dwSectionCnt = 11;
            mFileProsAndIndex.dwCRC32 = 0;
            mFileProsAndIndex.dwVersion = 1;
            mFileProsAndIndex.Encode(binStream, ref strError);
            // One placeholder index entry is encoded per section, and its stream position is
            // remembered so it can be overwritten once the section's start and length are known.
            // Entry i gets section type i + 1.
            long[] nSectionStartPos = new long[(int)NEW_COL_INIT_STEP];
            for (int i = 0; i < NEW_COL_INIT_STEP; i++) {
                mFileProsAndIndex.sectionIndex[i].btSectionType = (byte)(i + 1);
                nSectionStartPos[i] = binStream.BaseStream.Position;
                mFileProsAndIndex.sectionIndex[i].Encode(binStream, ref strError);
            }
            // The assist-data block holds capacity, material quality, batch, battery model, test
            // name and the build time read from the local clock.
            mStepComAssistData.fSpecCap = m_TestInfo.fSpecCap;
            mStepComAssistData.fMaterialQuality = m_TestInfo.fMaterialQuality;
            System.DateTime dt = new DateTime();
            dt = System.DateTime.Now;
            mStepComAssistData.i64Time.year = (short)dt.Year;
            // The year is stored as short and the smaller calendar fields as char; each of those
            // fields stays below 60, so none loses information.
            mStepComAssistData.i64Time.month = (char)dt.Month;
            mStepComAssistData.i64Time.day = (char)dt.Day;
            mStepComAssistData.i64Time.hour = (char)dt.Hour;
            mStepComAssistData.i64Time.minute = (char)dt.Minute;
            mStepComAssistData.i64Time.second = (char)dt.Second;
            mStepComAssistData.szBatch = m_TestInfo.szBatch;
            mStepComAssistData.szBatteryModel = m_TestInfo.szBatteryModel;
            mStepComAssistData.szTestName = m_TestInfo.szStepName;
            long nCurrPos = 0;
            long nStartPos = binStream.BaseStream.Position;
            uint nLen = 0;
            mStepComAssistData.Encode(binStream, ref strError);
            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);
            // nAddSpaceTo16 may append bytes after the block, so the length is measured again
            // afterwards and the index entry records the padded size.
            nAddSpaceTo16(binStream, nLen);
            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);
            // Back-patches index entry 0 with section type 1, three zero bytes, then the section's
            // start offset and length as 32-bit values. The writer then returns to the end of the
            // data so the next section follows it.
            binStream.Seek((int)nSectionStartPos[0], SeekOrigin.Begin);
            binStream.Write((byte)1);
            binStream.Write(tmpBt, 0, tmpBt.Length);
            binStream.Write((uint)(nStartPos));
            binStream.Write(nLen);
            binStream.Seek((int)(nCurrPos), SeekOrigin.Begin);
            // The global ID counter continues after the no-memory IDs, adding one ID per 4 bytes
            // written so far. For example, if header, index and assist data take 512 bytes,
            // m_dwGlbalID becomes m_dwGlbalIDNoMem + 128.
            long nTempPos = binStream.BaseStream.Position - nBasePos;
            mainForm.m_dwGlbalID = mainForm.m_dwGlbalIDNoMem + (uint)(nTempPos / 4);

            // System constants are rebuilt from an empty list. SetConstValue receives m_dwGlbalID
            // by ref, so their IDs are numbered from the value computed above.
            mainForm.m_vcSysVar.Clear();
            SetConstValue(ref mainForm.m_dwGlbalID, ref mainForm.m_vcSysVar);
            StepInfoExcuteS stepInfoExcute = new StepInfoExcuteS();
            // The converted step set is not kept. A failed conversion ends the check with false
            // before the writers are closed.
            if (false == TransStepTToExcute(ref m_StepInfos, ref stepInfoExcute, false))
            {
                return false;
            }
            binStream.Close();
            mStream.Close();

            // Record field IDs are refreshed before sizing. Each field's value type sits in bits
            // 20 to 23 of its dwVarID; for example, 0x00300000 gives type value 3. The byte sizes
            // for those types are summed, and the check fails once the total reaches
            // nMaxRecordDFData - 8, which is 8 bytes stricter than the limit in
            // WriteRecordFileData.
            UpdateRecordFileID();
            int nRecordSize = 0;
            TagValueType vsvt = TagValueType.eValue_u8;
            for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); ++i) {
                vsvt = (TagValueType)(byte)((mRecordDataStSM.m_vcRecordDataSt[i].dwVarID & 0x00F00000) >> 20);
                nRecordSize += Misc.gGetVarSizeByValueType(vsvt);
            }
            if (nRecordSize >= nMaxRecordDFData - 8) {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_RecordTooMuch);
                return false;
            }

            return true;
        }

        private void CleanVirTransVar() {
            // Removes, in place, every custom variable on mainForm's shared list whose source is
            // eConstomType_ConstomerTransVir. After a removal the index steps back by one, so the
            // element that slid into the freed slot is also examined. With [vir, vir, other], both
            // vir entries go and other stays.
            ConstomVarS conMVar = mainForm.m_AddConstomVarS;
            for (int nIndex = 0; nIndex < conMVar.m_vcConstomVar.Count(); ++nIndex) {
                if (conMVar.m_vcConstomVar[nIndex].m_btVarSrc == EnumConstomType.eConstomType_ConstomerTransVir) {
                    conMVar.m_vcConstomVar.RemoveAt(nIndex);
                    --nIndex;
                }
            }
        }


        /// <summary>
        /// 生成二进制测试程序
        /// </summary>
        /// <param name="m_StepInfos">步次信息</param>
        /// <param name="m_TestInfo">测试信息取程序名称</param>
        /// <param name="strError"></param>
        /// <returns></returns>
        private bool PreSpecialCodeData(ref StepInfoTS m_StepInfos, TestInfo m_TestInfo, ref string strError) {
            // Builds the full binary test program in mStream in a fixed order, because each
            // section's start offset and every ID derived from a byte count depend on what was
            // written before. Instructions and stack data are first encoded into their own scratch
            // buffers by WriteStepTDemo, then copied into the main stream. Each section's index
            // entry is back-patched after the section is written. Returns false when a conversion,
            // Trans2SIMFile, the instruction entry check or the record field check stops the
            // build; on success m_dwSpecialID is set from the final length.
            System.IO.Stream mStream;
            System.IO.BinaryWriter binStream;
            // Each scratch buffer has the same fixed size of m_nExeStepLen bytes. Only the used
            // parts of the instruction and stack buffers are copied into the main stream below.
            byte[] pbtInstBufEx = new byte[m_nExeStepLen];
            System.IO.BinaryWriter instStreamEx = new System.IO.BinaryWriter(new System.IO.MemoryStream(pbtInstBufEx));
            byte[] pbtStackBufEx = new byte[m_nExeStepLen];
            System.IO.BinaryWriter stackStreamEx = new System.IO.BinaryWriter(new System.IO.MemoryStream(pbtStackBufEx));
            System.IO.BinaryWriter OcvTableStream = new BinaryWriter(new MemoryStream(new byte[m_nExeStepLen]));
            byte[] tmpBt = new byte[3];
            m_StepInfos.m_DBTestInfoExpand.fChgMaxValue = fChgMaxVolt;
            mainForm.m_dwGlbalIDNoMem = 16384;
            mStream = new System.IO.MemoryStream(new byte[m_nExeStepLen]);
            binStream = new System.IO.BinaryWriter(mStream);
            if (false == TransStepVarToList(m_StepInfos)) {
                return false;
            }
            // Custom variables with the virtual transfer source are removed before SetVarTransType
            // runs on the current steps.
            CleanVirTransVar();
            SetVarTransType(m_StepInfos);

            uint dwIDNum = 0;
            SetNoMemoryVarID(ref mFileProsAndIndex, ref mainForm.m_dwGlbalIDNoMem, ref dwIDNum);
            // NG-parameter limit values enter the constant pools here, ahead of the system
            // constants and the constant section written below.
            AddNGParamsConstValueToList();
            m_StepInfos.m_dwBarcodeID = UpdateBarcodeDBCID();
            long BaseStream = binStream.BaseStream.Position;
            mFileProsAndIndex.dwSectionCnt = 11;
            mFileProsAndIndex.dwCRC32 = 0;
            // The header matches the one in CheckExpression except for version 14.
            mFileProsAndIndex.dwVersion = 14;
            mFileProsAndIndex.Encode(binStream, ref strError);
            long[] nSectionStartPos = new long[(int)NEW_COL_INIT_STEP];
            System.DateTime dt = new DateTime();
            // Placeholder index entries are written the same way as in CheckExpression; each is
            // overwritten once its section is complete.
            for (int i = 0; i < NEW_COL_INIT_STEP; i++) {
                mFileProsAndIndex.sectionIndex[i].btSectionType = (byte)(i + 1);
                nSectionStartPos[i] = binStream.BaseStream.Position;
                mFileProsAndIndex.sectionIndex[i].Encode(binStream, ref strError);
            }
            mStepComAssistData.fSpecCap = m_TestInfo.fSpecCap;
            mStepComAssistData.fMaterialQuality = m_TestInfo.fMaterialQuality;
            dt = System.DateTime.Now;
            mStepComAssistData.i64Time.year = (short)dt.Year;
            mStepComAssistData.i64Time.month = (char)dt.Month;
            mStepComAssistData.i64Time.day = (char)dt.Day;
            mStepComAssistData.i64Time.hour = (char)dt.Hour;
            mStepComAssistData.i64Time.minute = (char)dt.Minute;
            mStepComAssistData.i64Time.second = (char)dt.Second;
            mStepComAssistData.szBatch = m_TestInfo.szBatch;
            mStepComAssistData.szBatteryModel = m_TestInfo.szBatteryModel;
            mStepComAssistData.szTestName = m_TestInfo.szStepName;
            long nStartPos = binStream.BaseStream.Position;
            long nCurrPos = 0;
            uint nLen = 0;
            mStepComAssistData.Encode(binStream, ref strError);
            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);

            nAddSpaceTo16(binStream, nLen);
            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);
            // Back-patches index entry 0 for the assist-data section (type 1).
            binStream.Seek((int)nSectionStartPos[0], SeekOrigin.Begin);
            binStream.Write((byte)1);
            binStream.Write(tmpBt, 0, tmpBt.Length);
            binStream.Write((uint)(nStartPos));
            binStream.Write(nLen);
            binStream.Seek((int)(nCurrPos), SeekOrigin.Begin);
            long nTempPos = binStream.BaseStream.Position - BaseStream;
            // m_dwGlbalID continues from the no-memory IDs at one ID per 4 bytes written so far,
            // as in CheckExpression.
            mainForm.m_dwGlbalID = mainForm.m_dwGlbalIDNoMem + (uint)(nTempPos / 4);
            mainForm.m_vcSysVar.Clear();
            SetConstValue(ref mainForm.m_dwGlbalID, ref mainForm.m_vcSysVar);
            StepInfoExcuteS stepInfoExcute = new StepInfoExcuteS();
            if (false == TransStepTToExcute(ref m_StepInfos, ref stepInfoExcute, false))
            {
                return false;
            }
            // Section type 2 holds the system constant IDs, then the byte list, then the initial
            // values of custom variables. m_dwCustomVarInitID and m_dwCustomVarInitEndID record
            // the ID counter before and after the custom values, marking their ID range.
            nStartPos = binStream.BaseStream.Position;
            WriteConstVarID(ref mainForm.m_vcSysVar, ref binStream, ref strError);
            WriteByteList(ref mainForm.m_dwGlbalID, ref binStream, ref strError);
            mainForm.m_dwCustomVarInitID = mainForm.m_dwGlbalID;
            mainForm.m_AddConstomVarS.WriteCustomVarInitValue(ref mainForm.m_dwGlbalID, ref binStream, m_bResetStep, ref strError);
            mainForm.m_dwCustomVarInitEndID = mainForm.m_dwGlbalID;
            // NG-parameter and SMB variable IDs are updated only after all constant and custom IDs
            // above have been assigned.
            UpdateNGParametersID();
            UpdateSetSMBVarID();
            // The build stops with false when Trans2SIMFile returns true.
            if (Trans2SIMFile(ref m_StepInfos)) {
                return false;
            }
            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);
            // Back-patches index entry 1 with type 2 and the section's start and length.
            binStream.Seek((int)nSectionStartPos[1], SeekOrigin.Begin);
            binStream.Write((byte)2);
            binStream.Write(tmpBt, 0, tmpBt.Length);
            binStream.Write((uint)(nStartPos));
            binStream.Write(nLen);
            binStream.Seek((int)(nCurrPos), SeekOrigin.Begin);
            // WriteStepTDemo encodes all converted steps into the instruction and stack buffers
            // and reports the bytes used in each. It also returns nInstAddrEx, the address it
            // assigned to the instruction entry. Its return value nTrueSize is the number of stack
            // bytes copied later, and nStepStartPosEx receives each step's start offset relative
            // to the stack buffer.
            int nInstSizeEx = 0;
            int nStackSizeEx = 0;
            uint nInstAddrEx = 0;

            nStartPos = binStream.BaseStream.Position;
            // One start-offset slot is reserved per converted step.
            int nStepNum = stepInfoExcute.m_vcStep.Count;
            long[] nStepStartPosEx = new long[nStepNum];
            int nTrueSize = WriteStepTDemo(ref m_StepInfos, ref nStepStartPosEx, ref nInstAddrEx, stepInfoExcute, mFileProsAndIndex.nRunStackOffset, ref instStreamEx, ref stackStreamEx, ref OcvTableStream, ref nInstSizeEx, ref nStackSizeEx, ref strError);

            // Only the nInstSizeEx bytes actually used are copied from the instruction buffer into
            // section type 3.
            binStream.Write(pbtInstBufEx, 0, nInstSizeEx);

            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);
            nAddSpaceTo16(binStream, nLen);
            nCurrPos = binStream.BaseStream.Position;
            nLen = (uint)(nCurrPos - nStartPos);
            nCurrPos = binStream.BaseStream.Position;
            // Back-patches index entry 2 with type 3 and the padded instruction section's start
            // and length.
            binStream.Seek((int)nSectionStartPos[2], SeekOrigin.Begin);
            binStream.Write((byte)3);
            binStream.Write(tmpBt, 0, tmpBt.Length);
            binStream.Write((uint)(nStartPos));
            binStream.Write(nLen);
            binStream.Seek((int)(nCurrPos), SeekOrigin.Begin);
            // The instruction section's start plus the header's image offset must equal the entry
            // address WriteStepTDemo used. For example, a start of 2048 with nImageOffset 0x1000
            // requires nInstAddrEx 6144. On a mismatch the user is told and the build stops.
            if ((nStartPos + mFileProsAndIndex.nImageOffset) != nInstAddrEx) {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstEntryNotMatchIndex));
                return false;
            }
            // Record field IDs form section type 4. WriteRecordFileData patches its own index
            // entry and returns false when the fields do not fit.
            if (false == WriteRecordFileData(ref nSectionStartPos, binStream, ref strError)) {
                return false;
            }

            // Real-time data is written next, between the record section and the stack section,
            // using the same section positions.
            WriteRTFileData(ref nSectionStartPos, binStream, ref strError);
            // The stack section (type 6, index entry 5) copies nTrueSize bytes of the stack buffer
            // and is padded like the other sections.
            long nInnerStartPos = binStream.BaseStream.Position;
            binStream.Write(pbtStackBufEx, 0, nTrueSize);
            long nLenTemp = binStream.BaseStream.Position - nInnerStartPos;
            nAddSpaceTo16(binStream, (uint)nLenTemp);
            nCurrPos = binStream.BaseStream.Position;
            nLenTemp = binStream.BaseStream.Position - nInnerStartPos;
            binStream.Seek((int)nSectionStartPos[5], SeekOrigin.Begin);
            binStream.Write((byte)6);
            binStream.Write(tmpBt, 0, tmpBt.Length);
            binStream.Write((uint)(nInnerStartPos));
            binStream.Write((uint)(nLenTemp));
            binStream.Seek((int)(nCurrPos), SeekOrigin.Begin);
            // Step start offsets are relative to the stack buffer; adding the section start makes
            // each one absolute. Each result is written into the stack data 20 bytes in, plus 32
            // bytes per step. With nInnerStartPos 4096, step 2 is patched at 4096 + 20 + 64 =
            // 4180.
            for (int i = 0; i < nStepNum; i++) {
                nStepStartPosEx[i] += nInnerStartPos; //指向绝对位置
                binStream.Seek((int)(nInnerStartPos) + 16 + 4 + 32 * i, SeekOrigin.Begin);
                binStream.Write((uint)(nStepStartPosEx[i]));
            }
            // The writer returns to the end of all data before the total length is measured.
            binStream.Seek((int)nCurrPos, SeekOrigin.Begin);
            uint nLength = (uint)(binStream.BaseStream.Position - BaseStream);
            // m_dwSpecialID follows all written bytes at one ID per 4 bytes. For example, a total
            // of 8192 bytes gives m_dwGlbalIDNoMem + 2048.
            mainForm.m_dwSpecialID = mainForm.m_dwGlbalIDNoMem + (nLength / 4);

            stackStreamEx.Flush();
            OcvTableStream.Flush();
            instStreamEx.Flush();
            binStream.Flush();
            stackStreamEx.Close();
            OcvTableStream.Close();
            instStreamEx.Close();
            binStream.Close();
            mStream.Close();
            return true;
        }

        /// <summary>
        /// 写入临时记录字段
        /// </summary>
        private void WriteTempRecordFileData() {
            // Rebuilds mvcRecordField with the entries of mRecordDataStSM in the same order. Later
            // edits to mRecordDataStSM reach it only when this runs again.
            mvcRecordField.Clear();
            for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); ++i) {
                mvcRecordField.Add(mRecordDataStSM.m_vcRecordDataSt[i]);
            }
        }

        /// <summary>
        /// 写入记录文件数据到二进制程序中
        /// </summary>
        /// <param name="nSectionStartPos"></param>
        /// <param name="binStream"></param>
        /// <returns></returns>
        private bool WriteRecordFileData(ref long[] nSectionStartPos, BinaryWriter binStream, ref string strError) {
            // Writes section type 4: a 32-bit count of record fields followed by each field's
            // dwVarID, padded, then back-patches index entry 3. Before that it may append one
            // field to the shared record list and check the summed field sizes. Each failing check
            // shows a message and returns false before anything is written.
            long nStartPos = 0;
            long nCurrPos = 0;
            long nLen = 0;
            int nRecordDataLen = 0;
            byte[] tmpBt = new byte[3];

            nStartPos = binStream.BaseStream.Position;

            // The extra field is considered only outside reset-step and read-only operation.
            if ((false == m_bResetStep) && (false == mainForm.m_bReadOnly)) {

                // && binds tighter than ||, so this holds either when mode is 1 in the normal show
                // mode, or in the build-test show mode whatever the mode.
                if (1 == mainForm.m_mode &&
                    EnumShowMode.eShowMode_Normal == mainForm.m_eShowMode ||
                    EnumShowMode.eShowMode_BuildTest == mainForm.m_eShowMode) {
                    // A field for custom variable 0x01500014 is looked up by name among fields
                    // whose btDataSrc is 1. If none matches, a field with that ID and name is
                    // appended to the shared list, where it stays for later builds and checks.
                    bool bFoundBarcode = false;
                    for (int k = 0; k < mRecordDataStSM.m_vcRecordDataSt.Count(); ++k) {
                        string strNameVer = new string(mainForm.m_AddConstomVarS.gGetConstomVarByID(0x01500014).m_vcchName);
                        RecordDataSt rds = mRecordDataStSM.m_vcRecordDataSt[k];
                        if (1 == rds.btDataSrc) {
                            string temp = new string(rds.m_vcchName);
                            if (strNameVer.Equals(temp)) {
                                bFoundBarcode = true;
                                break;
                            }
                        }
                    }
                    if (false == bFoundBarcode) {
                        RecordDataSt lastRecordField = new RecordDataSt();
                        lastRecordField.dwVarID = 0x01500014;
                        lastRecordField.btDataSrc = 1;
                        lastRecordField.m_vcchName = mainForm.m_AddConstomVarS.gGetConstomVarByID(0x01500014).m_vcchName;
                        mRecordDataStSM.m_vcRecordDataSt.Add(lastRecordField);
                    }
                }

            }

            List<uint> vcValue = new List<uint>();
            int nRecordSize = 0;
            int nSizeVar = 0;

            // Field IDs are refreshed, then mvcRecordField is rebuilt while the IDs are collected
            // and the byte sizes are summed from bits 20 to 23 of each dwVarID.
            vcValue.Clear();
            mvcRecordField.Clear();
            UpdateRecordFileID();
            nRecordSize = 0;
            TagValueType vsvt = TagValueType.eValue_u8;
            for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); ++i) {
                mvcRecordField.Add(mRecordDataStSM.m_vcRecordDataSt[i]);
                vcValue.Add(mRecordDataStSM.m_vcRecordDataSt[i].dwVarID);
                vsvt = (TagValueType)(byte)((mRecordDataStSM.m_vcRecordDataSt[i].dwVarID & 0x00F00000) >> 20);
                nSizeVar = Misc.gGetVarSizeByValueType(vsvt);
                nRecordSize += nSizeVar;
            }
            // In mode 5 the record must fill exactly m_nOneDFLen bytes. In every mode the total
            // must stay below nMaxRecordDFData.
            if ((5 == mainForm.m_mode) && (m_nOneDFLen != nRecordSize)) {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_RecordLenNotMatchDFLen) + m_nOneDFLen.ToString());
                return false;
            }
            if (nRecordSize >= nMaxRecordDFData) {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_RecordTooMuch));
                return false;
            }
            // The layout is a uint count followed by one uint per field, so three fields take 4 +
            // 3 * 4 = 16 bytes before padding.
            nRecordDataLen = vcValue.Count;
            binStream.Write((uint)(nRecordDataLen));
            for (int i = 0; i < vcValue.Count; ++i) {
                binStream.Write(vcValue[i]);
            }
            nCurrPos = binStream.BaseStream.Position;
            nLen = nCurrPos - nStartPos;
            // The section is padded and measured again, then index entry 3 receives type 4, its
            // start and its padded length.
            nAddSpaceTo16(binStream, (uint)nLen);
            nCurrPos = binStream.BaseStream.Position;
            nLen = nCurrPos - nStartPos;
            binStream.Seek((int)nSectionStartPos[3], SeekOrigin.Begin);
            binStream.Write((byte)4);
            binStream.Write(tmpBt, 0, tmpBt.Length);
            binStream.Write((uint)(nStartPos));
            binStream.Write((uint)nLen);
            binStream.Seek((int)(nCurrPos), SeekOrigin.Begin);


            return true;
        }


        /// <summary>
        /// 写入临时实时数据字段
        /// </summary>
        private void WriteTempRTFileData() {
            // Rebuilds mvcRTField with the entries of mRTDataStSM in the same order.
            mvcRTField.Clear();
            for (int i = 0; i < mRTDataStSM.m_vcRTDataSt.Count(); ++i) {
                mvcRTField.Add(mRTDataStSM.m_vcRTDataSt[i]);
            }
        }

        /// <summary>
        /// Registers the numeric limits of every NG-parameter row in the constant pool that matches
        /// the row's value type, so the limits have constant IDs later. Before that, it refreshes
        /// each row's variable ID by name, and the value type in bits 20 to 23 of that ID picks the
        /// pool. A limit that is bound to a variable adds no constant.
        /// </summary>
        private void AddNGParamsConstValueToList() {
            string strName = "";
            uint dwVarIDTemp = 0;
            uint dwTransType = 0;
            NGParameterStS NGParams = mainForm.m_NGParameters;
            for (int i = 0; i < NGParams.m_vcNGParameterStS.Count; i++) {
                // Spacer rows carry no parameter and are skipped.
                if (false == NGParams.m_vcNGParameterStS[i].m_bSpaceRow) {
                    strName = new string(NGParams.m_vcNGParameterStS[i].m_vcchName);
                    // The variable ID is resolved by name from the custom variables for source 1,
                    // or from the bus sub-packets for source 2. Any other source keeps the dwVarID
                    // already stored.
                    if (NGParams.m_vcNGParameterStS[i].btDataSrc == 1) { //变量来源于：1-自定义，2-BUS变量
                        NGParams.m_vcNGParameterStS[i].dwVarID = mainForm.m_AddConstomVarS.gGetVarID(strName);
                    } else if (NGParams.m_vcNGParameterStS[i].btDataSrc == 2) {
                        NGParams.m_vcNGParameterStS[i].dwVarID = mainForm.m_BusSubPackTS.gGetIDByName(strName);
                    }

                    dwVarIDTemp = NGParams.m_vcNGParameterStS[i].dwVarID;
                    // An unbound minimum goes to the pool for its value type; f32 and any type not
                    // listed fall to the float pool. Casts to int, uint or ulong drop the
                    // fraction.
                    if (false == NGParams.m_vcNGParameterStS[i].bValMinVar) {
                        dwTransType = (dwVarIDTemp & 0x00F00000) >> 20; ;
                        switch (dwTransType) {
                            case (byte)TagValueType.eValue_I:
                            case (byte)TagValueType.eValue_U:
                                mainForm.m_IntConstVarS.AddIntConstVarID((int)NGParams.m_vcNGParameterStS[i].fValueMin);
                                break;
                            case (byte)TagValueType.eValue_u8:
                            case (byte)TagValueType.eValue_u16:
                            case (byte)TagValueType.eValue_u32:
                                mainForm.m_U32ConstVarS.AddU32ConstVarID((uint)NGParams.m_vcNGParameterStS[i].fValueMin);
                                break;
                            case (byte)TagValueType.eValue_u64:
                                mainForm.m_U64ConstVarS.AddI64ConstVarID((ulong)NGParams.m_vcNGParameterStS[i].fValueMin);
                                break;
                            case (byte)TagValueType.eValue_D:
                                mainForm.m_DConstVarS.AddDConstVarID(NGParams.m_vcNGParameterStS[i].fValueMin);
                                break;
                            case (byte)TagValueType.eValue_u32u32:
                                uint u32Tmp1, u32Tmp2;
                                u32Tmp1 = (uint)NGParams.m_vcNGParameterStS[i].fValueMin;
                                // A u32u32 value is split into its whole part and its fraction
                                // counted in billionths. For example, 3.25 gives 3 and 0.25 *
                                // 1000000000 = 250000000.
                                u32Tmp2 = (uint)((NGParams.m_vcNGParameterStS[i].fValueMin - u32Tmp1) * 1000 * 1000 * 1000);
                                mainForm.m_U32U32ConstVarS.AddU32U32ConstVarID(u32Tmp1, u32Tmp2);
                                break;
                            case (byte)TagValueType.eValue_f32:
                            default:
                                mainForm.m_FConstVarS.AddFConstVarID(NGParams.m_vcNGParameterStS[i].fValueMin);
                                break;
                        }
                    }
                    dwVarIDTemp = NGParams.m_vcNGParameterStS[i].dwVarID;
                    if (false == NGParams.m_vcNGParameterStS[i].bValMaxVar) {
                        if (nEmptyVal == (int)NGParams.m_vcNGParameterStS[i].fValueMax) {
                            dwTransType = (dwVarIDTemp & 0x00F00000) >> 20; ;
                            switch (dwTransType) {
                                case (byte)TagValueType.eValue_I:
                                case (byte)TagValueType.eValue_U: {
                                        int d32Value = int.MaxValue;
                                        mainForm.m_IntConstVarS.AddIntConstVarID(d32Value);
                                    }
                                    break;
                                case (byte)TagValueType.eValue_u8:
                                case (byte)TagValueType.eValue_u16:
                                case (byte)TagValueType.eValue_u32: {
                                        uint d32Value = uint.MaxValue;
                                        mainForm.m_U32ConstVarS.AddU32ConstVarID(d32Value);
                                    }
                                    break;
                                case (byte)TagValueType.eValue_u64: {
                                        ulong d64Value = ulong.MaxValue;
                                        mainForm.m_U64ConstVarS.AddI64ConstVarID(d64Value);
                                    }
                                    break;
                                case (byte)TagValueType.eValue_D:
                                    double fValue = 99999999;
                                    mainForm.m_DConstVarS.AddDConstVarID(fValue);
                                    break;
                                case (byte)TagValueType.eValue_u32u32:
                                    uint u32ValuTmp1;
                                    uint u32ValuTmp2;
                                    u32ValuTmp1 = uint.MaxValue;
                                    u32ValuTmp2 = uint.MaxValue;
                                    mainForm.m_U32U32ConstVarS.AddU32U32ConstVarID(u32ValuTmp1, u32ValuTmp2);
                                    break;
                                case (byte)TagValueType.eValue_f32:
                                default: {
                                        float temp = 100000000;
                                        mainForm.m_FConstVarS.AddFConstVarID(temp);
                                    }
                                    break;
                            }
                        } else {
                            // An entered maximum is registered the same way as the minimum above,
                            // including the truncating casts and the u32u32 split.
                            dwTransType = (dwVarIDTemp & 0x00F00000) >> 20; ;
                            switch (dwTransType) {
                                case (byte)TagValueType.eValue_I:
                                case (byte)TagValueType.eValue_U:
                                    mainForm.m_IntConstVarS.AddIntConstVarID((int)NGParams.m_vcNGParameterStS[i].fValueMax);
                                    break;
                                case (byte)TagValueType.eValue_u8:
                                case (byte)TagValueType.eValue_u16:
                                case (byte)TagValueType.eValue_u32:
                                    mainForm.m_U32ConstVarS.AddU32ConstVarID((uint)NGParams.m_vcNGParameterStS[i].fValueMax);
                                    break;
                                case (byte)TagValueType.eValue_u64:
                                    mainForm.m_U64ConstVarS.AddI64ConstVarID((ulong)NGParams.m_vcNGParameterStS[i].fValueMax);
                                    break;
                                case (byte)TagValueType.eValue_D:
                                    mainForm.m_DConstVarS.AddDConstVarID(NGParams.m_vcNGParameterStS[i].fValueMax);
                                    break;
                                case (byte)TagValueType.eValue_u32u32:
                                    uint u32Tmp1, u32Tmp2;
                                    u32Tmp1 = (uint)NGParams.m_vcNGParameterStS[i].fValueMax;
                                    u32Tmp2 = (uint)((NGParams.m_vcNGParameterStS[i].fValueMax - u32Tmp1) * 1000 * 1000 * 1000);
                                    mainForm.m_U32U32ConstVarS.AddU32U32ConstVarID(u32Tmp1, u32Tmp2);
                                    break;
                                case (byte)TagValueType.eValue_f32:
                                default:
                                    mainForm.m_FConstVarS.AddFConstVarID(NGParams.m_vcNGParameterStS[i].fValueMax);
                                    break;
                            }
                        }
                    }
                }
            }
        }


        #endregion
    }
}
