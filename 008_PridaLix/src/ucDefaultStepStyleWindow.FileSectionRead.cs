/*
 * Decodes a sectioned binary step file held in memory and loads its contents into this control and
 * the main form. readCodeFile runs the whole load: it checks the file length and CRC in the index
 * header, settles a format version, then seeks to each section's recorded start and hands the
 * stream to a reader for that section. Every reader first checks that the stream sits exactly at
 * its section's start, so the sections are read in the order readCodeFile seeks them. The final
 * section goes through ReadStepFileData, which validates the step IDs and pushes DBC settings and
 * build data into shared state. The Create* helpers resolve variable IDs to display names through
 * the main form's variable and sub-packet tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using OfficeOpenXml;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        #region 测试-读取CodeDemoTS
        /// <summary>
        /// Returns false as soon as any check or section reader fails, after showing a message in
        /// most cases; on success stepInfos holds the decoded step data. The sections are located
        /// only through the start positions held in the index, so each region is reached by an
        /// explicit Seek and not by reading on from where the previous one ended.
        /// </summary>
        private bool readCodeFile(ref byte[] pData, ref StepInfoTS stepInfos)
        {
            Stream s = new MemoryStream(pData);
            BinaryReader binStream = new BinaryReader(s);
            EnumVerSWJ FileVers = EnumVerSWJ.eVerSWJ_9_0_1;
            string strError = "";

            #region ->[段1] 文件索引区

            // The index header is decoded from offset 0 and supplies the stored CRC, file length,
            // version, section count, image offset and the per-section table read below.
            mFileProsAndIndex.Decode(binStream, ref strError);
            int dwCRC32Zero = 0;        //校验默认值
            UInt32 dwCRC32 = mFileProsAndIndex.dwCRC32;
            long nFileLen = (long)mFileProsAndIndex.dwFileLen;
            // A length beyond the buffer is rejected here, so the CRC call below never reads past
            // pData.
            if (nFileLen < 0 || nFileLen > pData.Length)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex));
                return false;
            }
            // The CRC is computed with a zero written into the caller's buffer at offset
            // NEW_COL_OPTION, and only over the first dwFileLen bytes; pData is changed in place,
            // so the caller sees the zero after this call.
            BitConverter.GetBytes((UInt32)dwCRC32Zero).CopyTo(pData, NEW_COL_OPTION);
            UInt32 dwCRC32Tmp = (UInt32)new CRC32Cls().GetCRC32Str(pData, (int)mFileProsAndIndex.dwFileLen);
            if (dwCRC32 != dwCRC32Tmp)  //CRC校验
            {
                MessageBox.Show("CRC Error!");
                return false;
            }
            else                        //CRC校验
            {
                FileVers = (EnumVerSWJ)mFileProsAndIndex.dwVersion;
                if (FileVers < EnumVerSWJ.eVerSWJ_8_0_4)
                {
                    if (mFileProsAndIndex.dwSectionCnt >= 10)
                    {
                        FileVers = EnumVerSWJ.eVerSWJ_9_1_4_1;
                    }
                    else
                    {
                        FileVers = EnumVerSWJ.eVerSWJ_9_1_3_3;
                    }
                }
            }
            // At most 11 sections fit in these tables; a header claiming more is rejected before
            // the loop below could index past them. Entries beyond dwSectionCnt stay 0.
            Int64[] nSectionStartPos = new Int64[11];
            Int64[] nSectionSize = new Int64[11];
            if (mFileProsAndIndex.dwSectionCnt > nSectionStartPos.Length)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex));
                return false;
            }
            // The section index entries follow the header directly in the stream, one per section,
            // so they are decoded in sequence without seeking.
            for (int i = 0; i < mFileProsAndIndex.dwSectionCnt; i++)
            {
                mFileProsAndIndex.sectionIndex[i].Decode(binStream, ref strError);
                nSectionStartPos[i] = mFileProsAndIndex.sectionIndex[i].dwSectionStartPos;
                nSectionSize[i] = mFileProsAndIndex.sectionIndex[i].dwSectionSize;
            }
            //加载段1-文件索引区
            #endregion

            #region ->[段2] 步骤辅助数据区
            binStream.BaseStream.Seek(nSectionStartPos[0], SeekOrigin.Begin);
            mStepComAssistData.Decode(binStream, ref strError);
            // 加载段2-步骤辅助数据区
            #endregion

            #region ->[段4] 记录项数据区
            binStream.BaseStream.Seek(nSectionStartPos[3], SeekOrigin.Begin);
            // The record, real-time and simulation readers each return false with strError set if
            // the stream is not at their section's start.
            if (!ReadRecordFileData(nSectionStartPos, binStream, ref strError))
            {
                MessageBox.Show(strError); return false;
            }
            // 加载段4-记录项数据区
            #endregion

            #region ->[段5] 实时项数据区
            binStream.BaseStream.Seek(nSectionStartPos[4], SeekOrigin.Begin);
            if (!ReadRTFileData(nSectionStartPos, binStream, ref strError))
            {
                MessageBox.Show(strError); return false;
            }
            // 加载段5-实时项数据区
            #endregion

            #region ->[段6] 模拟数据区
            if (mFileProsAndIndex.dwSectionCnt > 10) //段数大于10时存在模拟数据区
            {
                // The simulation section exists only when the file has 11 sections, the most the
                // tables above allow; it is read from table slot NEW_COL_SET_VALUE.
                binStream.BaseStream.Seek(nSectionStartPos[NEW_COL_SET_VALUE], SeekOrigin.Begin);
                if (!ReadSIMFileData(nSectionStartPos, nSectionSize, binStream, ref strError))
                {
                    MessageBox.Show(strError); return false;    //因为:读模拟数据区失败
                }
            }
            // 加载段6-模拟数据区
            #endregion

            #region ->[段7] 步骤数据区

            long nPos = binStream.BaseStream.Position;
            // Seeking straight to slot 5 lets the earlier sections have any length; the readers
            // before this point can leave the stream anywhere.
            binStream.BaseStream.Seek(nSectionStartPos[5], SeekOrigin.Begin);
            if (binStream.BaseStream.Position != nSectionStartPos[5])
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex));
                return false;
            }

            // The step section begins with the step count followed by three more UInt32 values
            // that are read only to move past them.
            uint dwStepCount = 0;
            dwStepCount = binStream.ReadUInt32();
            UInt32 rsv = binStream.ReadUInt32();
            UInt32 rsv1 = binStream.ReadUInt32();
            UInt32 rsv2 = binStream.ReadUInt32();

            //获得步骤索引值
            List<StepLineTips> vcStepLineTips = new List<StepLineTips>();
            // All step index entries are read first; each gives the byte position and size of one
            // step's body, and the bodies follow the last index entry.
            for (int i = 0; i < dwStepCount; i++)
            {
                StepLineTips stepLineTips = new StepLineTips();
                stepLineTips.Decode(binStream, ref strError);
                vcStepLineTips.Add(stepLineTips);
            }
            long nOldPos = 0;
            long nAfterPos = 0;

            // Each step body is a run of 8-byte IDRefValueID records. After the records are
            // collected, each record may point elsewhere in the file, and the code jumps there to
            // decode the referenced data before returning.
            for (int k = 0; k < dwStepCount; k++)
            {
                StepInfoExcute execStep = new StepInfoExcute();
                nOldPos = binStream.BaseStream.Position;

                // Because the loop below restores the position after each step, a step body must
                // start exactly where the previous one ended; any gap or overlap against the index
                // fails the load.
                if ((long)vcStepLineTips[k].dwStepStartPos != nOldPos)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex));
                    return false;
                }
                UInt32 dwSize = 0;
                // Only the low 16 bits of the stored step size are used, so a stored size of
                // 0x10010 is treated as 0x10, that is, 16 bytes or two records.
                dwSize = (UInt16)vcStepLineTips[k].dwStepSize;
                // The loop ends only when the bytes consumed since the body start equal dwSize
                // exactly; a size of 0 reads no records.
                while (true)
                {
                    if (dwSize == binStream.BaseStream.Position - nOldPos)
                    {
                        break;
                    }
                    else
                    {
                        IDRefValueID idRefValue = new IDRefValueID();
                        // Decode must report 8 bytes read; any other count aborts the whole load.
                        if (idRefValue.Decode(binStream) != 8)
                        {
                            System.Windows.Forms.MessageBox.Show("Read-IDRefValueID-Error!!!");
                            return false;
                        }
                        else
                        {
                            execStep.m_hIDRefValueIDs.m_vcIDRefValueID.Add(idRefValue);
                        }
                    }
                }
                nAfterPos = binStream.BaseStream.Position;

                int cnt = 0;
                UInt32 dwValIDLen = 0;
                UInt32 dwID16 = 0;
                UInt32 dwRemainder = 0;
                UInt32 dwQuotient = 0;
                // Each value ID packs a type in its high bits and a 4-byte-unit offset in its low
                // 20 bits. dwQuotient keeps the top 12 bits for the switch, dwRemainder keeps the
                // top 8 bits for the default check, and dwID16 becomes a byte offset.
                for (int i = 0; i < execStep.m_hIDRefValueIDs.m_vcIDRefValueID.Count; i++)
                {
                    IDRefValueID idRef = execStep.m_hIDRefValueIDs.m_vcIDRefValueID[i];
                    dwQuotient = idRef.dwValID;
                    dwValIDLen = idRef.dwValID;
                    dwRemainder = idRef.dwValID;
                    dwQuotient &= 0xFFF00000;
                    dwRemainder &= 0xFF000000;
                    // Worked example: for a dwValID whose low 20 bits are 0x10, dwID16 = 16 * 4 =
                    // 64, and with an nImageOffset of 32 the data is read from byte 32.
                    dwID16 = (dwValIDLen & 0xFFFFF) * 4;

                    dwID16 -= mFileProsAndIndex.nImageOffset;
                    // Each extended type seeks to dwID16 and decodes its own structure there. This
                    // moves the stream away from the step body, which is why nAfterPos is saved
                    // above.
                    switch (dwQuotient)
                    {
                        case ((UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExInt32):
                            //(!) Not supported any more.
                            break;
                        case (UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExDCR:
                            binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                            st_DCRPrm_ExCode stDCRPrmExCode = new st_DCRPrm_ExCode(0);
                            stDCRPrmExCode.Decode(129, binStream, ref strError);
                            break;
                        case (UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExPulse:
                            binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                            st_PulsePrmExCode stPulsePrmExCode = new st_PulsePrmExCode(16);
                            stPulsePrmExCode.Decode(binStream);
                            break;
                        case (int)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExRecordStSave:
                            {
                                binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                                UInt32 dwSetCnt = 0;
                                // The record-save block starts with its own UInt32 count, followed
                                // by that many RecordDetailStSave entries.
                                dwSetCnt = binStream.ReadUInt32();
                                RecordDetailSetStSaveS cls = new RecordDetailSetStSaveS();
                                for (int p = 0; p < dwSetCnt; p++)
                                {
                                    RecordDetailStSave cls1 = new RecordDetailStSave();
                                    cls1.Decode(binStream, ref strError);
                                    cls.m_vcRecordDetailSetStSaves.Add(cls1);
                                }
                            }
                            break;

                        case (UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExWavyS:                      //扩号 新【值ID】波形参数 
                            {
                                binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                                WavyS_Excode stWavyS = new WavyS_Excode();
                                stWavyS.Decode(binStream, ref strError);
                            }
                            break;

                        case (UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExSMBWavyS:                   //扩号 SMB波形参数
                            {
                                binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                                WavyS_Excode stWavyS = new WavyS_Excode();
                                stWavyS.Decode(binStream, ref strError);
                            }
                            break;
                        case (UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExSimFile:		//模拟数据参数 
                            {
                                binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                                SIMFile stSIMFile = new SIMFile();
                                stSIMFile.Decode(binStream, ref strError);
                            }
                            break;
                        case (UInt32)EnumIDRefValueIDEx_DemoCode.eIDRefValueIDExStopCondParamS:
                            {
                                binStream.BaseStream.Seek(dwID16, SeekOrigin.Begin);
                                for (int p = 0; p < 1; p++)
                                {
                                    StopCondParamDemo stopCondParam = new StopCondParamDemo();
                                    stopCondParam.Decode(binStream, FileVers, ref strError);
                                    // Each stop-condition reference stores one decoded parameter
                                    // into the next free slot of the step's array, with cnt
                                    // counting across all of this step's records.
                                    execStep.m_hStopCondParamsDemo.m_vcStopCondParamDemo[cnt++] = stopCondParam;
                                }
                            }
                            break;
                        default:
                            // Value IDs outside the extended types must carry one of the two plain
                            // value-ID types in their top byte; anything else triggers an
                            // assertion, and the loop still goes on.
                            if ((UInt32)EnumIDRefValueID_DemoCode.eIDRefValueIDInt32 != dwRemainder
                                && (UInt32)EnumIDRefValueID_DemoCode.eIDRefValueID != dwRemainder)
                            {
                                Trace.Assert(false, "Error Type!! ");
                            }
                            break;
                    }

                }
                // Returning to the end of this step's records makes the next step's start-position
                // check compare against the real end of this body, not the last referenced data.
                binStream.BaseStream.Seek(nAfterPos, SeekOrigin.Begin);
            }
            //3.得到步骤索引值end

            // 加载段7-步骤数据区
            #endregion

            #region ->[段8] DBC文件内容区
            binStream.BaseStream.Seek(nSectionStartPos[7], SeekOrigin.Begin);    // NewProsAndIndex
            // The DBC section is read from slot 7; the reader is given false as its last argument.
            if (!ReadDBCData(nSectionStartPos, binStream, ref strError, false))
            {
                MessageBox.Show(strError);
                return false;
            }
            //加载段8-DBC文件内容区
            #endregion

            #region ->[段9] NG区
            if (FileVers >= EnumVerSWJ.eVerSWJ_9_2_0)               //NG参数区
            {
                // From version 9.2.0 on, slot 8 holds NG parameters and the step data moves to
                // slot 9; older files keep the step data in slot 8.
                binStream.BaseStream.Seek(nSectionStartPos[8], SeekOrigin.Begin); // start of 参数区 
                if (!ReadNGParamData(nSectionStartPos, binStream, ref strError, false))
                {
                    MessageBox.Show(strError);
                    return false;
                }
                // The NG reader can leave the stream anywhere, so the stream is moved to slot 9
                // before the step reader runs its own position-dependent decode. On this failure
                // path strError is set but no message is shown.
                binStream.BaseStream.Seek(nSectionStartPos[9], SeekOrigin.Begin); //允许前面的结构长度是变化的 
                if (binStream.BaseStream.Position != nSectionStartPos[9])
                {
                    strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);
                    return false;
                }
                if (!ReadStepFileData(nSectionStartPos, ref stepInfos, binStream, ref strError))
                {
                    MessageBox.Show(strError);
                    return false;
                }
                //加载段2.3次版本-NG参数区  
            }
            else                                                    //为了兼容老版本的
            {
                // Older layout: the step data is taken from slot 8, since these files have no NG
                // section.
                binStream.BaseStream.Seek(nSectionStartPos[8], SeekOrigin.Begin); //允许前面的结构长度是变化的 
                if (binStream.BaseStream.Position != nSectionStartPos[8])
                {
                    strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);
                    return false;
                }
                if (!ReadStepFileData(nSectionStartPos, ref stepInfos, binStream, ref strError))
                {
                    MessageBox.Show(strError);
                    return false;
                }
                //为了兼容老版本的
            }

            #endregion
            // The streams are closed only on this success path; every early return above leaves
            // them open.
            s.Close();
            binStream.Close();
            return true;
        }

        #endregion

        #region 读记录项数据区
        /// <summary>
        /// Checks the position against slot 3, then reads an Int32 count and that many UInt32
        /// values into a local list. A count of zero or less reads nothing past the count.
        /// </summary>
        private bool ReadRecordFileData(Int64[] nSectionStartPos, BinaryReader binStream, ref string strError)
        {
            Int32 nCnType = 0;
            long nOldPos = binStream.BaseStream.Position;
            if (binStream.BaseStream.Position != nSectionStartPos[3])
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);
                return false;
            }
            nCnType = binStream.ReadInt32();          //记录项个数
            List<UInt32> vcList = new List<UInt32>();
            for (int i = 0; i < nCnType; i++)
            {
                UInt32 tmp = binStream.ReadUInt32();
                vcList.Add(tmp);
            }
            return true;
        }
        #endregion

        #region 读模拟数据区
        /// <summary>
        /// Fills m_fSIMData with floats from the simulation section and records how many were read
        /// in m_nSimPotsCnt. That counter is reset to 0 first, so a position failure leaves it at
        /// 0.
        /// </summary>
        private bool ReadSIMFileData(Int64[] nSectionStartPos, Int64[] nSectionSize, BinaryReader binStream, ref string strError)
        {
            m_nSimPotsCnt = 0;
            Int32 nCnType = 0;
            long nOldPos = binStream.BaseStream.Position;
            if (binStream.BaseStream.Position != nSectionStartPos[NEW_COL_SET_VALUE])
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);
                return false;
            }
            // The point count comes from the section size and not from a stored count. For
            // example, 4002 bytes gives 1000 floats, and the 2 leftover bytes are ignored.
            nCnType = (int)(nSectionSize[NEW_COL_SET_VALUE] / 4);

            // The buffer is cleared up to nMaxPointCnt so that points from an earlier, longer load
            // do not remain past the new count.
            Array.Clear(m_fSIMData, 0, nMaxPointCnt);      //拷贝前先清空数组

            // With 1000 points in the file and an nMaxPointCnt of 500, only the first 500 are
            // read; the rest of the section stays unread.
            if (nCnType > nMaxPointCnt)                  //如果模拟点数大于最大点数,则只读取最大点数
            {
                nCnType = nMaxPointCnt;
            }

            m_nSimPotsCnt = nCnType;                     //保存模拟数据点数

            for (int i = 0; i < nCnType; i++)
            {
                float tmp = binStream.ReadSingle();
                m_fSIMData[i] = tmp;
            }

            return true;
        }
        #endregion

        #region 读实时项数据区
        /// <summary>
        /// Same layout and checks as the record section, but against slot 4: an Int32 count
        /// followed by that many UInt32 values.
        /// </summary>
        private bool ReadRTFileData(Int64[] nSectionStartPos, BinaryReader binStream, ref string strError)
        {
            Int32 nCnType = 0;
            long nOldPos = binStream.BaseStream.Position;
            if (binStream.BaseStream.Position != nSectionStartPos[4])
            {
                strError = multLangMng.GetLangStr(EnumLangID.BuildTest_DataPosNotMatchIndex);
                return false;
            }
            List<UInt32> vcList = new List<UInt32>();
            nCnType = binStream.ReadInt32();          //实时项个数

            for (int i = 0; i < nCnType; i++)
            {
                UInt32 tmp = binStream.ReadUInt32();
                vcList.Add(tmp);
            }
            return true;
        }
        #endregion

        #region 读测试记录信息文件Demo
        /// <summary>
        /// Reads one Int32 and returns false at once unless it equals STEP_STRUCT_TYTE90. In that
        /// case only the 4 bytes are consumed, and bStdFileType and testInfo are left as they were.
        /// </summary>
        private bool ReadTestInfo(ref bool bStdFileType, ref TestInfo testInfo, BinaryReader binStream, ref string strError)
        {
            bool bOk = true;
            bool boRet = false;
            Int32 curStepNO = binStream.ReadInt32();
            if (NBTDefines.STEP_STRUCT_TYTE90 == curStepNO)
            {
                // On the matching path a UInt32 is read, bStdFileType ends up false, and a block
                // of 0x80 bytes is skipped before testInfo is decoded.
                int loc = (int)binStream.ReadUInt32();
                bStdFileType = false;

                bOk = false;

                int nLen = 0;
                bStdFileType = bOk;

                {
                    const int len = 0x80;
                    binStream.ReadBytes(len);
                }
                // The result is true only when testInfo.Decode reports a nonzero length.
                nLen = testInfo.Decode(binStream, ref strError);
                if (nLen != 0)
                {
                    boRet = true;
                }
            }
            return boRet;
        }
        #endregion

        #region ReadStepFileData
        /// <summary>
        /// Decodes all step data at the current stream position and validates it. Only then does it
        /// copy DBC settings into the main form and rebuild the build-test view, so a file that
        /// fails validation changes none of that state.
        /// </summary>
        private bool ReadStepFileData(long[] nSectionStartPos, ref StepInfoTS stepInfos, BinaryReader binStream, ref string strError)
        {
            bool boRet = false;
            //第6步获得步骤数据值
            int nLen = stepInfos.Decode(binStream, ref strError);
            // A zero decode length or any invalid step ID makes the method return false; the ID
            // check shows its own message for the first problem it finds in each step.
            if ((nLen != 0) && CheckLoadStepIDDataIsValid(stepInfos))
            {
                boRet = true;
            }
            if (!boRet)
            {
                return false;
            }

            #region 读取dbc文件路径名
            // The DBC file path is copied from the step data and the load flag is set to true
            // unconditionally.
            strDBCFileFullPath = new string(stepInfos.chDBCFileFullPath);
            bHasLoadDBCFile = false;								//(T/F)文件中包含DBC文件内容
            if (true)
            {
                bHasLoadDBCFile = true;
                strDBCPath = new string(stepInfos.m_StDBCFilePros.chDBCFilePath);
                // The main form takes the DBC properties and path from the file, and its transfer
                // mode is read back from the properties just assigned.
                mainForm.m_StDBCPros.m_StDBCPros = stepInfos.m_StDBCFilePros.m_StDBCPros;
                mainForm.m_StDBCPros.chDBCFilePath = stepInfos.m_StDBCFilePros.chDBCFilePath;
                mainForm.m_btDBCTransMode = mainForm.m_StDBCPros.m_StDBCPros.m_btTrafMode;
                //DBC按协议转换方式
            }
            #endregion

            #region 修改步骤tips值为tips值为索引值
            // fChgMaxVolt is set from the expanded test info before SortDBCVarFromLoad and
            // CreateBuildTestFromData run on the same stepInfos, in that order.
            fChgMaxVolt = stepInfos.m_DBTestInfoExpand.fChgMaxValue;
            SortDBCVarFromLoad(stepInfos);
            CreateBuildTestFromData(stepInfos);
            #endregion
            return boRet;
        }
        #endregion

        #region 校验加载的步骤ID
        /// <summary>
        /// Every reference whose flag marks it as an ID must hold a value of at least 0x10000; a
        /// smaller value is taken to be a literal, not an ID, and fails the check. For example, a
        /// dwCtlParam of 0x0000FFFF with boCtlParamValType set is rejected.
        /// </summary>
        private bool CheckLoadStepIDDataIsValid(StepInfoTS stepInfos)
        {
            bool bValid = true;
            int nStepCnt = stepInfos.m_vcStep.Count();
            for (int i = 0; i < nStepCnt; i++)
            {
                StepInfoT stepInfo = stepInfos.m_vcStep[i];
                // Each failed step-level check shows a message and leaves the step loop, so only
                // the first such problem is reported.
                if (stepInfo.boCtlParamValType && stepInfo.dwCtlParam < 0x10000)
                {
                    bValid = false;
                    MessageBox.Show("stepInfo.dwCtlParam" + multLangMng.GetLangStr(EnumLangID.BuildTest_IDNotMatch));
                    break;
                }
                if (stepInfo.boCtlVoltValType && stepInfo.dwCtlVolt < 0x10000)
                {
                    bValid = false;
                    MessageBox.Show("stepInfo.dwCtlVolt" + multLangMng.GetLangStr(EnumLangID.BuildTest_IDNotMatch));
                    break;
                }
                if (stepInfo.boInitStep && stepInfo.dwInitStepID < 0x10000)
                {
                    bValid = false;
                    MessageBox.Show("stepInfo.dwInitStepID" + multLangMng.GetLangStr(EnumLangID.BuildTest_IDNotMatch));
                    break;
                }
                // Only stop conditions that are enabled by their bit and not null are checked.
                for (int k = 0; k < stepInfo.m_vcStopParamS.m_vcStopCondParam.Length; k++)
                {
                    if (!stepInfo.IsEnableStopCondPrmBit(k) || stepInfo.m_vcStopParamS.m_vcStopCondParam[k] == null)
                    {
                        continue;
                    }
                    var stopCond = stepInfo.m_vcStopParamS.m_vcStopCondParam[k];
                    if (stopCond.m_bEndCondValueType && stopCond.endCondValID < 0x10000)
                    {
                        bValid = false;
                        MessageBox.Show("stepInfo.endCondValID" + multLangMng.GetLangStr(EnumLangID.BuildTest_IDNotMatch));
                        // This break leaves only the stop-condition loop, so later steps are still
                        // checked and may show further messages; the result stays false.
                        break;
                    }
                    // endCondOtherID is checked only when endCond equals 48.
                    if (stopCond.endCond == 48 && stopCond.endCondOtherID < 0x10000)
                    {
                        bValid = false;
                        MessageBox.Show("stepInfo.endCondOtherID" + multLangMng.GetLangStr(EnumLangID.BuildTest_IDNotMatch));
                        break;
                    }
                    if (stopCond.m_bCallPrm && stopCond.dwCallPrm < 0x10000)
                    {
                        bValid = false;
                        MessageBox.Show("stepInfo.dwCallPrm" + multLangMng.GetLangStr(EnumLangID.BuildTest_IDNotMatch));
                        break;
                    }
                }
            }
            return bValid;
        }
        #endregion

        #region 变量ID来源
        //1:自定义变量 2:报文子包 0:其他
        private static int GetVarDataSrc(uint dwVarID)
        {
            // The source is chosen from the top byte alone; for example, 0x02001234 masks to
            // 0x02000000 and gives 2. Top bytes 0x01 and 0x04 give 1, 0x02 and 0x03 give 2, and
            // any other value gives 0.
            uint dwType = dwVarID & 0xFF000000;
            if (dwType == 0x01000000 || dwType == 0x04000000)
            {
                return 1;
            }
            if (dwType == 0x03000000 || dwType == 0x02000000)
            {
                return 2;
            }
            return 0;
        }
        #endregion

        #region 生成记录项
        /// <summary>
        /// Rebuilds the record list from the loaded fields. An entry whose ID has source 0, or
        /// whose lookup returns null, is dropped, so the result can be shorter than the input.
        /// </summary>
        private void CreateRecordModel(List<RecordDataSt> mvcRecordField)
        {
            int nCount = mvcRecordField.Count();
            mRecordDataStSM.m_vcRecordDataSt.Clear();
            for (int i = 0; i < nCount; i++)
            {
                RecordDataSt recordData = new RecordDataSt();
                recordData.dwVarID = mvcRecordField[i].dwVarID;
                recordData.btToExport = mvcRecordField[i].btToExport;
                uint dwVarID = recordData.dwVarID;
                // The name and btDataSrc come from whichever table the ID's source selects: custom
                // variables for 1, message sub-packets for 2.
                switch (GetVarDataSrc(dwVarID))
                {
                    case 1:
                        ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwVarID);
                        if (constomVar != null)
                        {
                            recordData.m_vcchName = constomVar.m_vcchName;
                            recordData.btDataSrc = 1;
                            mRecordDataStSM.m_vcRecordDataSt.Add(recordData);
                        }
                        break;
                    case 2:
                        MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwVarID);
                        if (msgSubPack != null)
                        {
                            recordData.m_vcchName = msgSubPack.m_vcchName;
                            recordData.btDataSrc = 2;
                            mRecordDataStSM.m_vcRecordDataSt.Add(recordData);
                        }
                        break;
                }
            }

            // Default record variables are added only when the step is not being reset, the form
            // is not read-only, m_mode is 1 and m_eShowMode is 0.
            if (!m_bResetStep && !mainForm.m_bReadOnly && 1 == mainForm.m_mode && mainForm.m_eShowMode == 0)
            {
                //缺少的默认记录变量自动补上
                uint[] dwDefaultVarIDs = { 0x01400035, 0x01700026, 0x01500014 };
                // The defaults are matched by name, not by ID, and only against entries with
                // source 1. With an empty list the inner loop does not run, so all three defaults
                // are appended.
                foreach (uint dwDefVarID in dwDefaultVarIDs)
                {
                    bool bFound = false;
                    for (int i = 0; i < mRecordDataStSM.m_vcRecordDataSt.Count(); i++)
                    {
                        // The default's name is looked up again for each existing entry compared.
                        string strDefName = new string(mainForm.m_AddConstomVarS.gGetConstomVarByID(dwDefVarID).m_vcchName);
                        RecordDataSt recordData = mRecordDataStSM.m_vcRecordDataSt[i];
                        if (1 == recordData.btDataSrc && strDefName.Equals(new string(recordData.m_vcchName)))
                        {
                            bFound = true;
                            break;
                        }
                    }
                    // Missing defaults are appended at the end, after the loaded entries, in the
                    // order of the array.
                    if (!bFound)
                    {
                        RecordDataSt newRecord = new RecordDataSt();
                        newRecord.dwVarID = dwDefVarID;
                        newRecord.btDataSrc = 1;
                        newRecord.m_vcchName = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwDefVarID).m_vcchName;
                        mRecordDataStSM.m_vcRecordDataSt.Add(newRecord);
                    }
                }
            }
        }
        #endregion

        #region 生成NG参数
        /// <summary>
        /// Fills in display names and sources for the main form's NG rows, updating the entries in
        /// its list in place. Each row has a variable, a lower-limit ID and an upper-limit ID, and
        /// each is resolved separately.
        /// </summary>
        private void CreateNGParamS()
        {
            NGParameterStS ngParams = mainForm.m_NGParameters;
            for (int i = 0; i < ngParams.m_vcNGParameterStS.Count; i++)
            {
                // Spacer rows carry no variable and are skipped.
                if (ngParams.m_vcNGParameterStS[i].m_bSpaceRow)
                {
                    continue;
                }

                //变量
                uint dwID = ngParams.m_vcNGParameterStS[i].dwVarID;
                // An ID with source 0, or one the lookup cannot find, leaves that row's name and
                // source fields unchanged.
                int nSrc = GetVarDataSrc(dwID);
                if (nSrc == 1)
                {
                    ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwID);
                    if (constomVar != null)
                    {
                        ngParams.m_vcNGParameterStS[i].m_vcchName = constomVar.m_vcchName;
                        ngParams.m_vcNGParameterStS[i].btDataSrc = 1;
                    }
                }
                else if (nSrc == 2)
                {
                    MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwID);
                    if (msgSubPack != null)
                    {
                        ngParams.m_vcNGParameterStS[i].m_vcchName = msgSubPack.m_vcchName;
                        ngParams.m_vcNGParameterStS[i].btDataSrc = 2;
                    }
                }

                //下限
                dwID = ngParams.m_vcNGParameterStS[i].dwValueMinID;
                nSrc = GetVarDataSrc(dwID);
                if (nSrc == 1)
                {
                    ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwID);
                    if (constomVar != null)
                    {
                        ngParams.m_vcNGParameterStS[i].m_vcchMinName = constomVar.m_vcchName;
                        ngParams.m_vcNGParameterStS[i].btMinSrc = 1;
                    }
                }
                else if (nSrc == 2)
                {
                    MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwID);
                    if (msgSubPack != null)
                    {
                        ngParams.m_vcNGParameterStS[i].m_vcchMinName = msgSubPack.m_vcchName;
                        ngParams.m_vcNGParameterStS[i].btMinSrc = 2;
                    }
                }

                //上限
                dwID = ngParams.m_vcNGParameterStS[i].dwValueMaxID;
                nSrc = GetVarDataSrc(dwID);
                if (nSrc == 1)
                {
                    ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwID);
                    if (constomVar != null)
                    {
                        ngParams.m_vcNGParameterStS[i].m_vcchMaxName = constomVar.m_vcchName;
                        ngParams.m_vcNGParameterStS[i].btMaxSrc = 1;
                    }
                }
                else if (nSrc == 2)
                {
                    MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwID);
                    if (msgSubPack != null)
                    {
                        ngParams.m_vcNGParameterStS[i].m_vcchMaxName = msgSubPack.m_vcchName;
                        ngParams.m_vcNGParameterStS[i].btMaxSrc = 2;
                    }
                }
            }
        }
        #endregion

        #region 生成SMB设置
        /// <summary>
        /// Resolves names for the main form's SMB settings in place, using the same source rules as
        /// the NG rows.
        /// </summary>
        private void CreateSetSMBS()
        {
            SetSMBStS setSMBs = mainForm.m_SetSMBsts;
            for (int i = 0; i < setSMBs.m_vcSetSMBStS.Count; i++)
            {
                // The write and verify variables are resolved only when their flags are set, so
                // unflagged IDs keep their existing name and source fields.
                if (setSMBs.m_vcSetSMBStS[i].bWriteVar)
                {
                    uint dwID = setSMBs.m_vcSetSMBStS[i].dwWriteVarID;
                    int nSrc = GetVarDataSrc(dwID);
                    if (nSrc == 1)
                    {
                        ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwID);
                        if (constomVar != null)
                        {
                            setSMBs.m_vcSetSMBStS[i].m_vcWriteVarName = constomVar.m_vcchName;
                            setSMBs.m_vcSetSMBStS[i].btWriteDataSrc = 1;
                        }
                    }
                    else if (nSrc == 2)
                    {
                        MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwID);
                        if (msgSubPack != null)
                        {
                            setSMBs.m_vcSetSMBStS[i].m_vcWriteVarName = msgSubPack.m_vcchName;
                            setSMBs.m_vcSetSMBStS[i].btWriteDataSrc = 2;
                        }
                    }
                }
                if (setSMBs.m_vcSetSMBStS[i].bVerifyVar)
                {
                    uint dwID = setSMBs.m_vcSetSMBStS[i].dwVerifyVarID;
                    int nSrc = GetVarDataSrc(dwID);
                    if (nSrc == 1)
                    {
                        ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwID);
                        if (constomVar != null)
                        {
                            setSMBs.m_vcSetSMBStS[i].m_vcVerifyVarName = constomVar.m_vcchName;
                            setSMBs.m_vcSetSMBStS[i].btVerifyDataSrc = 1;
                        }
                    }
                    else if (nSrc == 2)
                    {
                        MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwID);
                        if (msgSubPack != null)
                        {
                            setSMBs.m_vcSetSMBStS[i].m_vcVerifyVarName = msgSubPack.m_vcchName;
                            setSMBs.m_vcSetSMBStS[i].btVerifyDataSrc = 2;
                        }
                    }
                }
            }
        }
        #endregion

        #region 生成实时项
        /// <summary>
        /// Rebuilds the real-time list the same way the record list is rebuilt, copying the unit,
        /// short name and fixed-point fields from the source entry. No default variables are added
        /// here.
        /// </summary>
        private void CreateRTModel(List<RTDataSt> mvcRTField)
        {
            int nCount = mvcRTField.Count();
            mRTDataStSM.m_vcRTDataSt.Clear();
            for (int i = 0; i < nCount; i++)
            {
                RTDataSt rtData = new RTDataSt();
                rtData.dwVarID = mvcRTField[i].dwVarID;
                rtData.dwTransUnit = mvcRTField[i].dwTransUnit;
                rtData.m_vcchUnitName = mvcRTField[i].m_vcchUnitName;
                rtData.m_vcchShortName = mvcRTField[i].m_vcchShortName;
                rtData.btFixPoint = mvcRTField[i].btFixPoint;
                uint dwVarID = mvcRTField[i].dwVarID;
                // As with records, an entry is added only when its ID resolves in the table its
                // source selects; all other entries are dropped.
                switch (GetVarDataSrc(dwVarID))
                {
                    case 1:
                        ConstomVar constomVar = mainForm.m_AddConstomVarS.gGetConstomVarByID(dwVarID);
                        if (constomVar != null)
                        {
                            rtData.m_vcchName = constomVar.m_vcchName;
                            rtData.btDataSrc = 1;
                            mRTDataStSM.m_vcRTDataSt.Add(rtData);
                        }
                        break;
                    case 2:
                        MsgSubPackT msgSubPack = mainForm.m_MsgSubPackTAddS.gGetMsgSubPackTByID(dwVarID);
                        if (msgSubPack != null)
                        {
                            rtData.m_vcchName = msgSubPack.m_vcchName;
                            rtData.btDataSrc = 2;
                            mRTDataStSM.m_vcRTDataSt.Add(rtData);
                        }
                        break;
                }
            }
        }
        #endregion
    }
}
