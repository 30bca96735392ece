/*
 * Compiles the step program being edited into a sectioned binary image and provides the helpers
 * that build uses. WriteMidCodeData first reserves a header and an index table, then appends one
 * section at a time. After each section it seeks back to fill that section's index entry, and at
 * the end it patches the header, including a CRC32 over the whole image. Global variable IDs come
 * from the main form's shared counters, which this build resets and advances, so the sections have
 * to be written in the order shown. WriteTempMidCodeData writes only the encoded step information.
 * The remaining methods find the barcode message, create typed conversion variables for step
 * parameters, and map stop-condition units to fixed system variable IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Returns the image length in bytes, or 0 when a step fails. Some failures first show a
        /// message box, and strError may carry the reason. The image is written into the caller's
        /// pData, so the caller must size pData for every section.
        /// </summary>
        private int WriteMidCodeData(ref byte[] pData, ref StepInfoTS m_StepInfos, TestInfo m_TestInfo, ref String strError)
        {
            // A MemoryStream over an existing array cannot grow, so a write past the end of pData
            // throws NotSupportedException instead of enlarging the buffer.
            Stream pStream = new MemoryStream(pData);
            BinaryWriter BWriter = new BinaryWriter(pStream, Encoding.UTF8);
            // Three scratch buffers of m_nExeStepLen bytes each. WriteStepTDemo fills them with
            // main, NG-parameter and custom step code, and only the byte counts it reports are
            // later copied into the image.
            byte[] pExecData = new byte[m_nExeStepLen];
            BinaryWriter BExecWriter = new BinaryWriter((Stream)new MemoryStream(pExecData));
            byte[] pCustomData = new byte[m_nExeStepLen];
            BinaryWriter BCustomWriter = new BinaryWriter((Stream)new MemoryStream(pCustomData));
            byte[] pNgParamExecData = new byte[m_nExeStepLen];
            BinaryWriter BNGParamEWriter = new BinaryWriter((Stream)new MemoryStream(pNgParamExecData));
            // Three zero bytes written after each index entry's type byte, so the offset and
            // length words that follow land after a four-byte prefix.
            byte[] szTempBuf = new byte[3];
            
            m_StepInfos.m_DBTestInfoExpand.fChgMaxValue = this.fChgMaxVolt;

            // Resetting the counter on every build makes variable IDs start from the same base
            // each time, not from where the previous build stopped.
            mainForm.m_dwGlbalIDNoMem = 0x4000;
            //1 转换变量
            if (TransStepVarToList(m_StepInfos) == false)
            {
                return 0;
            }
            
            uint dwNewIDNoMemLen = 0;
            //设定（计算）全局变量地址
            SetNoMemoryVarID(ref mFileProsAndIndex, ref mainForm.m_dwGlbalIDNoMem,ref dwNewIDNoMemLen);

            //添加ngParameters数据到List
            AddNGParamsConstValueToList();
            //更新barcode 的 DBC ID
            m_StepInfos.m_dwBarcodeID = UpdateBarcodeDBCID();

            long lLen = 0;
            //写文件头
            long lHeadLen = BWriter.BaseStream.Position;

            mFileProsAndIndex.dwSectionCnt = 11;
            mFileProsAndIndex.dwCRC32 = 0;
            mFileProsAndIndex.dwVersion = 14;
            // The header is written now only to reserve its space. Version, length and CRC are
            // patched in once the final size is known.
            mFileProsAndIndex.Encode(BWriter, ref strError);//先写0

            //文件块索引位置
            long[] lIndexPos = new long[NEW_COL_INIT_STEP];
            // Reserves one index entry per section and remembers where each entry sits, so each
            // section can seek back and fill its entry once its own offset and length are known.
            for (int i = 0; i < NEW_COL_INIT_STEP; i++)
            {
                mFileProsAndIndex.sectionIndex[i].btSectionType = (byte)(i + 1);
                lIndexPos[i] = BWriter.BaseStream.Position;
                mFileProsAndIndex.sectionIndex[i].Encode(BWriter, ref strError);//先都写0
            }
            //新建-编辑-辅助信息，写入文件 WORD
            mStepComAssistData.fSpecCap = m_TestInfo.fSpecCap;
            mStepComAssistData.fMaterialQuality = m_TestInfo.fMaterialQuality;
            DateTime currentTime = new DateTime();
            currentTime = DateTime.Now;
            // The build time is stored field by field from local time, with the year as a short
            // and the other parts as chars.
            mStepComAssistData.i64Time.year = (short)currentTime.Year;
            mStepComAssistData.i64Time.month = (char)currentTime.Month;
            mStepComAssistData.i64Time.day = (char)currentTime.Day;
            mStepComAssistData.i64Time.hour = (char)currentTime.Hour;
            mStepComAssistData.i64Time.minute = (char)currentTime.Minute;
            mStepComAssistData.i64Time.second = (char)currentTime.Second;
            mStepComAssistData.szBatch = m_TestInfo.szBatch;//lotNo
            mStepComAssistData.szTestName = m_TestInfo.szStepName;
            mStepComAssistData.szBatteryModel = m_TestInfo.szBatteryModel;//batID Load需要的
            //Assist的位置和长度
            long lPos = 0;
            long lCurrentPos = BWriter.BaseStream.Position;
            uint dwLen;
            //Assist的位置和长度
            mStepComAssistData.Encode(BWriter, ref strError);//新建辅助信息写文件

            // The length is measured before and after nAddSpaceTo16, so the index records the
            // section size including whatever that call appended.
            lPos = BWriter.BaseStream.Position;
            dwLen = (uint)(lPos - lCurrentPos);
            nAddSpaceTo16(BWriter, dwLen);
            lPos = BWriter.BaseStream.Position;
            dwLen = (uint)(lPos - lCurrentPos);
            // Index entry layout: type byte, three filler bytes, section offset as uint, section
            // length as uint. The writer then returns to the end of the data.
            BWriter.Seek((int)lIndexPos[0], SeekOrigin.Begin);
            BWriter.Write((byte)1);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lCurrentPos);
            BWriter.Write(dwLen);
            BWriter.Seek((int)lPos, SeekOrigin.Begin);
            // Cleared so that SetConstValue fills the system variable list from empty on every
            // build.
            mainForm.m_vcSysVar.Clear();
            StepInfoExcuteS pExecStepInfos = new StepInfoExcuteS();
            //辅助字段
            long lAssistEndLen = BWriter.BaseStream.Position - lHeadLen;
            // IDs count four-byte words from the start of the image. For example, if the assist
            // section ends at byte 0x100, 0x100/4 = 0x40 is added to 0x4000, giving 0x4040.
            mainForm.m_dwGlbalID = mainForm.m_dwGlbalIDNoMem + (uint)(lAssistEndLen / 4);

            SetConstValue(ref mainForm.m_dwGlbalID, ref mainForm.m_vcSysVar);
            // This fills pExecStepInfos. Its step count later sizes the NG-parameter entry table.
            TransStepTToExcute(ref m_StepInfos, ref pExecStepInfos, true);

            // 1 - 写系统变量（源+值）
            lPos = BWriter.BaseStream.Position;
            WriteConstVarID(ref mainForm.m_vcSysVar, ref BWriter, ref strError);

            //3 - 自定义变量初值
            mainForm.m_dwCustomVarInitID = mainForm.m_dwGlbalID;
            mainForm.m_AddConstomVarS.WriteCustomVarInitValue(ref mainForm.m_dwGlbalID, ref BWriter, m_bResetStep, ref strError);
            mainForm.m_dwCustomVarInitEndID = mainForm.m_dwGlbalID;
            //5 - 流程入口（变量操作信息表）
            WriteByteList(ref mainForm.m_dwGlbalID, ref BWriter, ref strError);
            // 写索引
            lCurrentPos = BWriter.BaseStream.Position;
            // The constant section length is taken here, before the ID updates and the simulation
            // conversion. Its index entry is written only after Trans2SIMFile returns.
            dwLen = (uint)(lCurrentPos - lPos);//CONST长度
            //当脚本里面创建临时变量，则会出现新的变量地址
            UpdateNGParametersID();
            UpdateSetSMBVarID();
            //Simulation数据表
            if (Trans2SIMFile(ref m_StepInfos))
                return 0;
            BWriter.Seek((int)lIndexPos[1], SeekOrigin.Begin);
            BWriter.Write((byte)2);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lPos);
            BWriter.Write(dwLen);
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);


            int nExeStepCnt = 0;
            int nCustomExecStepCnt = 0;
            uint dwStepAddress = 0;
            // 转换主程序step->stepExecute,子步骤转换，与主步骤存在一起

            lPos = BWriter.BaseStream.Position;
            // There is one NG-parameter entry slot per executable step. WriteStepTDemo fills each
            // slot with an offset relative to the start of the NG-parameter section.
            int nNgParamCount = pExecStepInfos.m_vcStep.Count();//Ng Parameters Amount
            long[] nNgParamExecIndex = new long[nNgParamCount];//NgParameters Exe Rample Index
            int nNgParamStepAllLen = WriteStepTDemo(ref m_StepInfos, ref nNgParamExecIndex, ref dwStepAddress, pExecStepInfos, mFileProsAndIndex.nRunStackOffset, ref BExecWriter, ref BNGParamEWriter, ref BCustomWriter, ref nExeStepCnt, ref nCustomExecStepCnt, ref strError);
            
            // The counts returned through nExeStepCnt and nCustomExecStepCnt are used as byte
            // lengths when copying from the scratch buffers.
            BWriter.Write(pExecData, 0, nExeStepCnt);
            // 写索引
            lCurrentPos = BWriter.BaseStream.Position;
            dwLen = (uint)(lCurrentPos - lPos);//主STEP长度
            nAddSpaceTo16(BWriter, dwLen);
            dwLen = (uint)(BWriter.BaseStream.Position - lPos);
            lCurrentPos = BWriter.BaseStream.Position;
            BWriter.Seek((int)lIndexPos[2], SeekOrigin.Begin);
            BWriter.Write((byte)3);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lPos);
            BWriter.Write(dwLen);
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);
            // The entry address that WriteStepTDemo computed must equal the place the main step
            // section actually landed, shifted by nImageOffset. If they differ, the build stops
            // with a message and returns 0.
            if (lPos + mFileProsAndIndex.nImageOffset != dwStepAddress)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstEntryNotMatchIndex));
                return 0;
            }

            if (!WriteRecordFileData(ref lIndexPos, BWriter, ref strError))
                return 0;

            WriteRTFileData(ref lIndexPos, BWriter, ref strError);

            // The NG-parameter step code is copied only after the record and real-time data. Its
            // absolute start is therefore known only now, which is why its entries are patched
            // afterwards.
            long lRecordNgParamStepPos = BWriter.BaseStream.Position;
            BWriter.Write(pNgParamExecData, 0, nNgParamStepAllLen);
            long lNgParamStepAllLen = BWriter.BaseStream.Position - lRecordNgParamStepPos;
            nAddSpaceTo16(BWriter, (uint)lNgParamStepAllLen);
            lCurrentPos = BWriter.BaseStream.Position;
            lNgParamStepAllLen = BWriter.BaseStream.Position - lRecordNgParamStepPos;
            BWriter.Seek((int)lIndexPos[5], SeekOrigin.Begin);
            BWriter.Write((byte)6);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lRecordNgParamStepPos);
            BWriter.Write((uint)lNgParamStepAllLen);
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);
            // Turns each relative entry offset into an absolute one and writes it into the i-th
            // 32-byte record, 20 bytes in. For example, with the section at 0x800 and i = 2, the
            // uint goes to 0x800 + 20 + 64 = 0x854.
            for (int i = 0; i < nNgParamCount; i++)
            {
                nNgParamExecIndex[i] += lRecordNgParamStepPos;
                BWriter.Seek((int)lRecordNgParamStepPos + 16 + 4 + 32 * i, SeekOrigin.Begin);
                BWriter.Write((uint)nNgParamExecIndex[i]);
            }
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);//返回定位到全部写入地址
            

            // The custom step code becomes the section with type byte 7, and its index entry is
            // filled in the same way as the main step section.
            lPos = BWriter.BaseStream.Position;
            BWriter.Write(pCustomData, 0, nCustomExecStepCnt);
            
            // 写索引
            lCurrentPos = BWriter.BaseStream.Position;
            dwLen = (uint)(lCurrentPos - lPos);//监控入口长度
            nAddSpaceTo16(BWriter, dwLen);
            dwLen = (uint)(BWriter.BaseStream.Position - lPos);
            lCurrentPos = BWriter.BaseStream.Position;
            BWriter.Seek((int)lIndexPos[6], SeekOrigin.Begin);
            BWriter.Write((byte)7);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lPos);
            BWriter.Write(dwLen);
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);//返回定位到总空间
            
            WriteDBCFileData(ref lIndexPos, BWriter, ref strError, false);
            WriteNGParamData(ref lIndexPos, BWriter, ref strError);

            ConstomVarS pCustomStepInfos = mainForm.m_AddConstomVarS;
            // Copies the user variables and functions from the shared list into the step
            // information. Reset-delete entries are copied only when m_bResetStep is set, and null
            // entries are skipped.
            for (int i = 0; i < pCustomStepInfos.m_vcConstomVar.Count; i++)
            {
                if (pCustomStepInfos.m_vcConstomVar[i] != null)
                {
                    if (pCustomStepInfos.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar 
                        || pCustomStepInfos.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun
                        || (pCustomStepInfos.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel && m_bResetStep))
                    {
                        m_StepInfos.m_ConstomVarS.m_vcConstomVar.Add(pCustomStepInfos.m_vcConstomVar[i]);
                    }
                }
            }

            MsgSubPackTS pMsgSubPackTS = mainForm.m_BusSubPackTS;
            m_StepInfos.m_MsgPackTS = pMsgSubPackTS;
            m_StepInfos.m_StDBCFilePros = mainForm.m_StDBCPros;
            m_StepInfos.m_RecordDataStS.m_vcRecordDataSt = mvcRecordField;
            m_StepInfos.m_RTDataStS.m_vcRTDataSt = mvcRTField;
            m_StepInfos.m_DBTestInfoExpand.fMaterialQuality = m_TestInfo.fMaterialQuality;
            m_StepInfos.m_DBTestInfoExpand.fSpecCap = m_testInfo.fSpecCap;
            m_StepInfos.chDBCFileFullPath = this.strDBCFileFullPath.ToArray();
            // The flag records whether this build runs in CHANGE_STEP_STATUS mode: 1 if it does, 0
            // otherwise.
            if (mainForm.m_mode == mainWindow.BUILD_MODE.CHANGE_STEP_STATUS)
            {
                m_StepInfos.m_DBTestInfoExpand.btStepInfoUpdate = 1;
            }
            else
            {
                m_StepInfos.m_DBTestInfoExpand.btStepInfoUpdate = 0;
            }
            CalacDFCRC(ref m_StepInfos);
            //在这写信息部位StepInfoTS
            lPos = BWriter.BaseStream.Position;
            // The offset of the step information section is kept here because the header stores it
            // again at byte 36.
            long pos = lPos;
            UpdateConstomStepVarID(ref m_StepInfos);
            // When the check fails, nothing is encoded, but the index entry is still written with
            // a length of 0. A failed Encode aborts the build with 0.
            if (CheckLoadStepIDDataIsValid(m_StepInfos))
            {
                if (m_StepInfos.Encode(BWriter, m_bResetStep, ref strError) == 0)
                {
                    return 0;
                }
            }
            //StepInfoT区
            dwLen = (uint)(BWriter.BaseStream.Position - lPos);
            lCurrentPos = BWriter.BaseStream.Position;
            // The step information entry sits at index 9 and uses NEW_COL_SET_VALUE as its type
            // byte. The simulation entry that follows uses NEW_COL_SET_VALUE as its index and
            // NEW_COL_INIT_STEP as its type.
            BWriter.Seek((int)lIndexPos[9], SeekOrigin.Begin);//进入填写（StepIfo区的，块索引位置）
            BWriter.Write((byte)NEW_COL_SET_VALUE);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lPos);
            BWriter.Write(dwLen);
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);

            //模拟电池
            lPos = BWriter.BaseStream.Position;
            // Only the first m_nSimRealLen bytes of m_btSIMFile are copied.
            BWriter.Write(m_btSIMFile, 0, m_nSimRealLen);
            dwLen = (uint)(BWriter.BaseStream.Position - lPos);
            lCurrentPos = BWriter.BaseStream.Position;
            BWriter.Seek((int)lIndexPos[NEW_COL_SET_VALUE], SeekOrigin.Begin);
            BWriter.Write((byte)NEW_COL_INIT_STEP);
            BWriter.Write(szTempBuf);
            BWriter.Write((uint)lPos);
            BWriter.Write(dwLen);
            BWriter.Seek((int)lCurrentPos, SeekOrigin.Begin);

            lLen = BWriter.BaseStream.Position - lHeadLen;
            //写文件头：file文件总长度etc.
            BWriter.Seek(0, SeekOrigin.Begin);
            // Patches the header: version, total length, section count, then 0 for the CRC. The
            // CRC write at offset 12 below relies on each of the first three fields taking four
            // bytes.
            BWriter.Write(mFileProsAndIndex.dwVersion);
            BWriter.Write((uint)lLen);
            BWriter.Write(mFileProsAndIndex.dwSectionCnt);
            BWriter.Write((uint)0);//CRC32
            BWriter.Seek(36, SeekOrigin.Begin);
            BWriter.Write((uint)pos);
            BExecWriter.Flush();
            BCustomWriter.Flush();
            BNGParamEWriter.Flush();
            BWriter.Flush();
            // The CRC is computed over the whole image while its own field still holds 0, and is
            // then stored at offset 12. The stored value therefore covers the image with that
            // field zeroed.
            int nMidCodeDataLen = (int)(lLen + lHeadLen);
            CRC32Cls C32 = new CRC32Cls();
            uint iCRC32 = (uint)C32.GetCRC32Str(pData, nMidCodeDataLen);
            mFileProsAndIndex.dwCRC32 = iCRC32;

            mFileProsAndIndex.dwFileLen = (uint)lLen;

            BWriter.Seek(12, SeekOrigin.Begin);
            BWriter.Write((uint)mFileProsAndIndex.dwCRC32);

            // The scratch writers are only closed now, after their data has been copied into the
            // image.
            BExecWriter.Close();
            BExecWriter.Dispose();
            BCustomWriter.Close();
            BCustomWriter.Dispose();
            BNGParamEWriter.Close();
            BNGParamEWriter.Dispose();
            BWriter.Flush();
            BWriter.Close();
            pStream.Close();
            
            // lHeadLen is 0, so lLen equals the number of bytes used in pData.
            return (int)lLen;
        }

        //2017-12-22 写入临时文件
        private int WriteTempMidCodeData(ref byte[] pData, ref StepInfoTS m_StepInfos, TestInfo m_TestInfo, ref String strError)
        {
            Stream pStream = new MemoryStream(pData);
            BinaryWriter BWriter = new BinaryWriter(pStream, Encoding.UTF8);
            byte[] szTempBuf = new byte[3];

            // Resets the global ID base in the same way as the full build, then assigns IDs to
            // variables that have no memory address.
            mainForm.m_dwGlbalIDNoMem = 0x4000;

            //设定（计算）全局变量地址
            uint TempLen = 0;
            SetNoMemoryVarID(ref mFileProsAndIndex, ref mainForm.m_dwGlbalIDNoMem, ref TempLen);

            //更新barcode 的 DBC ID
            m_StepInfos.m_dwBarcodeID = UpdateBarcodeDBCID();

            ConstomVarS pCustomStepInfos = mainForm.m_AddConstomVarS;
            // Unlike the full build, only user variables and functions are merged here.
            // Reset-delete entries are never included.
            for (int i = 0; i < pCustomStepInfos.m_vcConstomVar.Count; i++)
            {
                if (pCustomStepInfos.m_vcConstomVar[i] != null)
                {
                    if (pCustomStepInfos.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar
                        || pCustomStepInfos.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                    {
                        m_StepInfos.m_ConstomVarS.m_vcConstomVar.Add(pCustomStepInfos.m_vcConstomVar[i]);
                    }
                }
            }

            MsgSubPackTS pMsgSubPackTS = mainForm.m_BusSubPackTS;
            m_StepInfos.m_MsgPackTS = pMsgSubPackTS;
            m_StepInfos.m_StDBCFilePros = mainForm.m_StDBCPros;
            m_StepInfos.m_RecordDataStS.m_vcRecordDataSt = mvcRecordField;
            m_StepInfos.m_RTDataStS.m_vcRTDataSt = mvcRTField;
            m_StepInfos.m_DBTestInfoExpand.fMaterialQuality = m_TestInfo.fMaterialQuality;
            m_StepInfos.m_DBTestInfoExpand.fSpecCap = m_testInfo.fSpecCap;
            m_StepInfos.m_DBTestInfoExpand.fChgMaxValue = this.fChgMaxVolt;
            m_StepInfos.chDBCFileFullPath = this.strDBCFileFullPath.ToArray();

            //写信息到StepInfoTS
            long lPos = BWriter.BaseStream.Position;
            // The parameter name list is replaced with the main form's current names, so the
            // encoded data carries those names.
            UnStepInfoTS pMidCode = new UnStepInfoTS(0);
            pMidCode.TransToUnStepInfoTS(m_StepInfos);//转换一下再写否则忽略m_DBTestInfoExpand 、
            pMidCode.m_ParamNameIDS.Clear();
            for (int i = 0; i < mainForm.m_vcParamNameS.Count; i++)
            {
                pMidCode.m_ParamNameIDS.Add(mainForm.m_vcParamNameS[i]);
            }
            if (pMidCode.Encode(BWriter, ref strError) == 0)
            {
                return 0;
            }
            long lTempLen = BWriter.BaseStream.Position - lPos;
            BWriter.Flush();
            BWriter.Close();
            pStream.Close();

            return (int)lTempLen;
        }

        //更新Barcode的ID
        private uint UpdateBarcodeDBCID()
        {
            MsgSubPackTS pMsgSPack = mainForm.m_BusSubPackTS;
            uint dwVarID = 0;
            const string pMsg = "barcode";
            int nMsgSubPackCount = pMsgSPack.m_vcMsgSubPackT.Count();
            for (int i = 0; i < nMsgSubPackCount; i++)
            {
                // The name is rebuilt from its character array on each pass. A match anywhere in
                // the name is enough, so "BarcodeRead" would also match.
                String strMsgName = new string(pMsgSPack.m_vcMsgSubPackT[i].m_vcchName);
                if (strMsgName.ToLower().IndexOf(pMsg) >= 0)
                {
                    dwVarID = pMsgSPack.m_vcMsgSubPackT[i].m_dwVarID;
                    break;
                }
            }

            return dwVarID;
        }

        /// <summary>
        /// For each step, every control field whose ValType flag is set is treated as an index into
        /// m_vcParamNameS. Where the named parameter is not of the type the step needs, a
        /// conversion variable of that type is created. The method always returns true.
        /// </summary>
        private bool SetVarTransType(StepInfoTS stepInfoTs)//给变量ID模板设置要转换的类型
        {
            int nCount = 0;
            nCount = stepInfoTs.m_vcStep.Count();
            List<ParamName> pParamNameS = mainForm.m_vcParamNameS;
            ExcuteCodeSList pExcuteCodeSList = new ExcuteCodeSList();
            for (int i = 0; i < nCount; i++)
            {
                TagValueType btValueType = TagValueType.eValue_u8;
                StepInfoT pStepInfoT = stepInfoTs.m_vcStep[i];
                if (pStepInfoT.boCtlParamValType)
                {
                    // An index at or beyond the end of the parameter list means the field already
                    // holds a variable ID. The assert is raised and the type is read from bits
                    // 20–23; for example, 0x01700024 yields 7.
                    int nIndex = (int)pStepInfoT.dwCtlParam;
                    if (pStepInfoT.dwCtlParam < pParamNameS.Count())
                    {
                        btValueType = gGetVarDataTypeByParamName(pParamNameS[nIndex]);
                        
                        if (btValueType != TagValueType.eValue_float)
                        {
                            CreatTransDataTypeVar(pParamNameS[nIndex], TagValueType.eValue_float);
                        }
                    }
                    else
                    {
                        var dwVarID = (uint)pStepInfoT.dwCtlParam;
                        Trace.Assert(false, "出现变量ID");
                        btValueType = (TagValueType)(byte)((dwVarID & 0xF00000) >> 20);
                    }
                }

                if (pStepInfoT.boCtlVoltValType)
                {
                    int nIndex = (int)pStepInfoT.dwCtlVolt;
                    btValueType = TagValueType.eValue_u8;
                    if (pStepInfoT.dwCtlVolt < pParamNameS.Count())
                    {
                        btValueType = gGetVarDataTypeByParamName(pParamNameS[nIndex]);
                        
                        // Cycle steps need the voltage field as u32. All other step types, and the
                        // other two fields, need float.
                        if (pStepInfoT.btStepType != EnumStepType.stCycle)
                        {
                            if (btValueType != TagValueType.eValue_float)
                            {
                                CreatTransDataTypeVar(pParamNameS[nIndex], TagValueType.eValue_float);
                            }
                        }
                        else
                        {
                            if (btValueType != TagValueType.eValue_u32)
                            {
                                CreatTransDataTypeVar(pParamNameS[nIndex], TagValueType.eValue_u32);
                            }
                        }
                    }
                    else
                    {
                        var dwVarID = pStepInfoT.dwCtlVolt;
                        Trace.Assert(false, "出现变量ID");
                        btValueType = (TagValueType)(byte)((dwVarID & 0xF00000) >> 20);
                    }
                }
                if (pStepInfoT.boCtlParam1ValType)
                {
                    int nIndex = (int)pStepInfoT.dwCtlParam1;
                    if (pStepInfoT.dwCtlParam1 < pParamNameS.Count())
                    {
                        btValueType = gGetVarDataTypeByParamName(pParamNameS[nIndex]);
                        
                        if (btValueType != TagValueType.eValue_float)
                        {
                            CreatTransDataTypeVar(pParamNameS[nIndex], TagValueType.eValue_float);
                        }
                    }
                    else
                    {
                        var dwVarID = (uint)pStepInfoT.dwCtlParam1;
                        Trace.Assert(false, "出现变量ID");
                        btValueType = (TagValueType)(byte)((dwVarID & 0xF00000) >> 20);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the ID of the conversion variable that CreatTransDataTypeVar creates, so the
        /// ".STf" and ".STu" suffixes here must match the ones used there.
        /// </summary>
        private uint gGetVirTransVarIDByParamName(ParamName hParamName, TagValueType btValType)//需要隔开ParamName变量名，有的是'floatvalue' 有的是“volt”如果不隔开同样会出错
        {
            string strName = "";
            if (btValType == TagValueType.eValue_float)
            {
                strName = hParamName.strName + ".STf";
            }
            else if (btValType == TagValueType.eValue_u32)
            {
                strName = hParamName.strName + ".STu";
            }

            return mainForm.m_AddConstomVarS.gGetVarID(strName);
        }

        /// <summary>
        /// Returns false when any message sub-pack, across all added sets, has exactly this name (a
        /// case-sensitive comparison). Otherwise returns true.
        /// </summary>
        private bool CheckVarMsgNameUnique(string strName)
        {
            MsgSubPackTAddS pMsgSubPackTAddS = mainForm.m_MsgSubPackTAddS;
            for (int i = 0; i < pMsgSubPackTAddS.m_vcMsgSubPackTAdds.Count; i++)
            {
                for (int j = 0; j < pMsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT.Count; j++)
                {
                    string tempStr = new string(pMsgSubPackTAddS.m_vcMsgSubPackTAdds[i].m_vcMsgSubPackT[j].m_vcchName);
                    if (tempStr == strName)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Creates a virtual conversion variable named after the parameter plus a type suffix, with
        /// ID 0, value 0, unit 0xff and auto update. The source parameter name is its expression.
        /// </summary>
        private void CreatTransDataTypeVar(ParamName hParamName, TagValueType btDstValueType)
        {
            ConstomVar pVar = new ConstomVar();
            pVar.m_dwVarID = 0x0;
            pVar.m_dValue = 0.0f;
            pVar.m_btValueType = btDstValueType;
            pVar.m_dwUnit = 0xff;
            pVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Auto;
            pVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerTransVir;
            pVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
            String strUnit = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
            pVar.m_vcchUnit = strUnit.ToArray();

            if (btDstValueType == TagValueType.eValue_float)
            {
                pVar.m_vcchExpStr = hParamName.strName.ToArray();
                string strName = hParamName.strName + ".STf";
                pVar.m_vcchName = strName.ToArray();
                // A clash with a message name only shows a message box. The variable is still
                // created.
                if (CheckVarMsgNameUnique(strName) == false)
                {
                    MessageBox.Show("VarName Error: " + strName);
                }

                // If a variable with this name already exists, nothing is added, so repeated calls
                // for the same parameter give one variable. A message box is shown only when the
                // existing variable is not a conversion variable.
                ConstomVar pSubVar = mainForm.m_AddConstomVarS.gGetConstomVarByName(strName);
                if (pSubVar != null)
                {
                    if (pSubVar.m_btVarSrc != EnumConstomType.eConstomType_ConstomerTransVir)
                    {
                        MessageBox.Show("VarName Error: " + strName);
                    }
                    return;
                }
            }
            else if (btDstValueType == TagValueType.eValue_u32)
            {
                pVar.m_vcchExpStr = hParamName.strName.ToArray();
                string strName = hParamName.strName + ".STu";
                pVar.m_vcchName = strName.ToArray();
                if (CheckVarMsgNameUnique(strName) == false)
                {
                    MessageBox.Show("VarName Error: " + strName);
                }

                ConstomVar pSubVar = mainForm.m_AddConstomVarS.gGetConstomVarByName(strName);
                if (pSubVar != null)
                {
                    if (pSubVar.m_btVarSrc != EnumConstomType.eConstomType_ConstomerTransVir)
                    {
                        MessageBox.Show("VarName Error: " + strName);
                    }
                    return;
                }
            }
            mainForm.m_AddConstomVarS.m_vcConstomVar.Add(pVar);
        }
  
        /// <summary>
        /// Maps a stop-condition unit to the fixed system variable ID that the stop test reads. A
        /// result of 0 means there is no variable for that unit.
        /// </summary>
        public uint gGetStepStopArgSysID(EnumUnitType eUnitStopCondType, EnumCndStep_Operator eCndStepOper)
        {
            uint dwArgStateVarID = 0;
            switch (eUnitStopCondType)
            {
                case EnumUnitType.eUnit_Volt:
                    dwArgStateVarID = 0x01700024;//V_TerV;
                    break;
                case EnumUnitType.eUnit_Curr:
                    dwArgStateVarID = 0x01700023;//I_TerI
                    break;
                case EnumUnitType.eUnit_Time:
                    dwArgStateVarID = 0x01500010;//step.wTime
                    break;
                case EnumUnitType.eUnit_Cap:
                    dwArgStateVarID = 0x0170002F;// C_TerQ
                    break;
                case EnumUnitType.eUnit_Eng:
                    dwArgStateVarID = 0x01700032; //W_TerEng
                    break;
                case EnumUnitType.eUnit_IR:
                    dwArgStateVarID = 0x01700026;// V_TerIR
                    break;
                case EnumUnitType.eUnit_Power:
                    dwArgStateVarID = 0x01700025;//P_TerW
                    break;
                // VoltC has no variable, so it returns 0 and also shows a message box.
                case EnumUnitType.eUnit_VoltC:
                    dwArgStateVarID = 0;
                    MessageBox.Show(" VoltC Error!");
                    break;
                case EnumUnitType.eUnit_RSOC:
                    dwArgStateVarID = 0x01700350;  //SOC_TerRsoc，实时SOC
                    break;
                case EnumUnitType.eUnit_ASOC:
                    dwArgStateVarID = 0x0170034F;  //SOC_TerAsoc
                    break;
                case EnumUnitType.eUnit_Fading:
                    dwArgStateVarID = 0x01700353;
                    break;
                case EnumUnitType.eUnit_Tempture:
                    dwArgStateVarID = 0x0170034D;  //TempTer,实时温度
                    break;
                case EnumUnitType.eUnit_RateStatic:
                    dwArgStateVarID = 0x01700351;
                    break;
                case EnumUnitType.eUnit_RateDynamic:
                    dwArgStateVarID = 0x01700352;
                    break;
                // CellVolt uses the same ID as Volt.
                case EnumUnitType.eUnit_CellVolt://20150519 midCode无需识别CellVolt  
                    dwArgStateVarID = 0x01700024;//V_TerV;
                    break;
                default:
                    dwArgStateVarID = 0;
                    break;
            }
            return dwArgStateVarID;
        }
    }
}
