/*
 * Turns the configured parameter, message and simulation data held on mainForm into binary form
 * for a step file, and keeps debug text logs beside it. The Update* methods turn variable names
 * and constant values into numeric IDs and store them back on the shared mainForm collections. The
 * Write* section methods then read those stored IDs, so the Update* pass has to run first. Each
 * section writer appends its data at the writer's current position and pads it to a 16-byte
 * multiple. It then fills a 12-byte directory entry at an offset taken from nSectionStartPos and
 * returns to the section end. Simulation float data is packed into m_btSIMFile, and steps are
 * matched to it by CRC.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using OfficeOpenXml;
using PridaLix;


namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fills in dwVarID, dwValueMinID and dwValueMaxID for every row that is not a space row,
        /// including rows that are not enabled. The ID of a limit comes from a name lookup when the
        /// limit is a variable. Otherwise it comes from the constant table that matches the
        /// variable's type code, looked up by value.
        /// </summary>
        private void UpdateNGParametersID()
        {
            String strItemName = "";
            UInt32 dwItemTypeID = 0, dwItemValue = 0;
            NGParameterStS NGParameters = mainForm.m_NGParameters;
            for (int i = 0; i < NGParameters.m_vcNGParameterStS.Count; i++)
            {
                // Space rows are skipped completely, so their stored IDs keep whatever they held
                // before.
                if (!NGParameters.m_vcNGParameterStS[i].m_bSpaceRow)
                {
                    strItemName = new string(NGParameters.m_vcNGParameterStS[i].m_vcchName);
                    // A data source of 1 looks the name up in the custom variable table and 2
                    // looks it up among the bus sub-packs. Any other source leaves the stored
                    // dwVarID as it was.
                    if (NGParameters.m_vcNGParameterStS[i].btDataSrc == 1)
                    {
                        NGParameters.m_vcNGParameterStS[i].dwVarID = mainForm.m_AddConstomVarS.gGetVarID(strItemName);
                    }
                    else if (NGParameters.m_vcNGParameterStS[i].btDataSrc == 2)
                    {
                        NGParameters.m_vcNGParameterStS[i].dwVarID = mainForm.m_BusSubPackTS.gGetIDByName(strItemName);
                    }
                    dwItemTypeID = NGParameters.m_vcNGParameterStS[i].dwVarID;
                    // A variable minimum is resolved by its own name and its own source code
                    // btMinSrc, the same way as the main variable.
                    if (NGParameters.m_vcNGParameterStS[i].bValMinVar)
                    {
                        strItemName = new string(NGParameters.m_vcNGParameterStS[i].m_vcchMinName);
                        if (NGParameters.m_vcNGParameterStS[i].btMinSrc == 1)
                        {
                            dwItemValue = mainForm.m_AddConstomVarS.gGetVarID(strItemName);
                        }
                        else if (NGParameters.m_vcNGParameterStS[i].btMinSrc == 2)
                        {
                            dwItemValue = mainForm.m_BusSubPackTS.gGetIDByName(strItemName);
                        }
                    }
                    else //全部都用常量表方式
                    {
                        // Bits 20–23 of the variable ID pick the constant table. For example,
                        // 0x00300012 gives (0x00300000 >> 20) = 3, which uses the int table. Codes
                        // 0, 2 and 4 use the U32 table, 6 uses U64, 8 uses double, 5 uses the
                        // paired U32 table, and any other code uses the float table.
                        dwItemTypeID = (dwItemTypeID & 0x00F00000) >> 20;
                        if ((dwItemTypeID == 1) || (dwItemTypeID == 3))
                        {
                            // The float limit is cast to the table's integer type, so any fraction
                            // is dropped before the lookup; 12.7 becomes 12.
                            dwItemValue = mainForm.m_IntConstVarS.gGetIDByValue((int)NGParameters.m_vcNGParameterStS[i].fValueMin);
                        }
                        else if ((dwItemTypeID == 0) || (dwItemTypeID == 2) || (dwItemTypeID == 4))
                        {
                            dwItemValue = mainForm.m_U32ConstVarS.gGetIDByValue((UInt32)NGParameters.m_vcNGParameterStS[i].fValueMin);
                        }
                        else if (dwItemTypeID == 6)
                        {
                            dwItemValue = mainForm.m_U64ConstVarS.gGetIDByValue((UInt64)NGParameters.m_vcNGParameterStS[i].fValueMin);
                        }
                        else if (dwItemTypeID == 8)
                        {
                            dwItemValue = mainForm.m_DConstVarS.gGetIDByValue(NGParameters.m_vcNGParameterStS[i].fValueMin);
                        }
                        else if (dwItemTypeID == 5)
                        {
                            // The value is split into a whole part and a fraction scaled by 10^9.
                            // For example, 2.5 gives 2 and 500000000, and the pair is then looked
                            // up as one constant.
                            UInt32 dwItemValuenS = 0, dwItemValuenNS = 0;
                            dwItemValuenS = ((UInt32)NGParameters.m_vcNGParameterStS[i].fValueMin);
                            dwItemValuenNS = (UInt32)((NGParameters.m_vcNGParameterStS[i].fValueMin - dwItemValuenS) * 1000 * 1000 * 1000);
                            dwItemValue = mainForm.m_U32U32ConstVarS.gGetIDByValue(dwItemValuenS, dwItemValuenNS);
                        }
                        else
                        {
                            dwItemValue = mainForm.m_FConstVarS.gGetIDByValue(NGParameters.m_vcNGParameterStS[i].fValueMin);
                        }
                    }
                    NGParameters.m_vcNGParameterStS[i].dwValueMinID = dwItemValue;

                    // dwItemTypeID was overwritten with the 4-bit type code above, so it is
                    // reloaded from dwVarID before the maximum is decoded.
                    dwItemTypeID = NGParameters.m_vcNGParameterStS[i].dwVarID;
                    if (NGParameters.m_vcNGParameterStS[i].bValMaxVar)
                    {
                        strItemName = new string(NGParameters.m_vcNGParameterStS[i].m_vcchMaxName);
                        if (NGParameters.m_vcNGParameterStS[i].btMaxSrc == 1)
                        {
                            dwItemValue = mainForm.m_AddConstomVarS.gGetVarID(strItemName);
                        }
                        else if (NGParameters.m_vcNGParameterStS[i].btMaxSrc == 2)
                        {
                            dwItemValue = mainForm.m_BusSubPackTS.gGetIDByName(strItemName);
                        }
                    }
                    else if (nEmptyVal == (int)NGParameters.m_vcNGParameterStS[i].fValueMax)
                    {
                        dwItemTypeID = (dwItemTypeID & 0x00F00000) >> 20;
                        if ((dwItemTypeID == 1) || (dwItemTypeID == 3))
                        {
                            Int32 nItemValue = int.MaxValue;
                            dwItemValue = mainForm.m_IntConstVarS.gGetIDByValue(nItemValue);
                        }
                        else if ((dwItemTypeID == 0) || (dwItemTypeID == 2) || (dwItemTypeID == 4))
                        {
                            UInt32 dwItemOrg = UInt32.MaxValue;
                            dwItemValue = mainForm.m_U32ConstVarS.gGetIDByValue(dwItemOrg);
                        }
                        else if (dwItemTypeID == 6)
                        {
                            UInt64 dwItemOrg = UInt64.MaxValue;
                            dwItemValue = mainForm.m_U64ConstVarS.gGetIDByValue(dwItemOrg);
                        }
                        else if (dwItemTypeID == 8)
                        {
                            Double dwItemOrg = 99999999.0;
                            dwItemValue = mainForm.m_DConstVarS.gGetIDByValue(dwItemOrg);
                        }
                        else if (dwItemTypeID == 5)
                        {
                            // For the paired type both halves are set to UInt32.MaxValue, so this
                            // value cannot be confused with any pair built from a real fraction.
                            UInt32 dwItemValuenS = UInt32.MaxValue, dwItemValuenNS = UInt32.MaxValue;
                            dwItemValue = mainForm.m_U32U32ConstVarS.gGetIDByValue(dwItemValuenS, dwItemValuenNS);
                        }
                        else
                        {
                            float fItemOrg = 99999999.99f;
                            dwItemValue = mainForm.m_FConstVarS.gGetIDByValue(fItemOrg);
                        }
                    }
                    else //全部都用常量表方式
                    {
                        dwItemTypeID = (dwItemTypeID & 0x00F00000) >> 20;
                        if ((dwItemTypeID == 1) || (dwItemTypeID == 3))
                        {
                            dwItemValue = mainForm.m_IntConstVarS.gGetIDByValue((int)NGParameters.m_vcNGParameterStS[i].fValueMax);
                        }
                        else if ((dwItemTypeID == 0) || (dwItemTypeID == 2) || (dwItemTypeID == 4))
                        {
                            dwItemValue = mainForm.m_U32ConstVarS.gGetIDByValue((UInt32)NGParameters.m_vcNGParameterStS[i].fValueMax);
                        }
                        else if (dwItemTypeID == 6)
                        {
                            dwItemValue = mainForm.m_U64ConstVarS.gGetIDByValue((UInt64)NGParameters.m_vcNGParameterStS[i].fValueMax);
                        }
                        else if (dwItemTypeID == 8)
                        {
                            dwItemValue = mainForm.m_DConstVarS.gGetIDByValue(NGParameters.m_vcNGParameterStS[i].fValueMax);
                        }
                        else if (dwItemTypeID == 5)
                        {
                            UInt32 dwItemValuenS = 0, dwItemValuenNS = 0;
                            dwItemValuenS = ((UInt32)NGParameters.m_vcNGParameterStS[i].fValueMax);
                            dwItemValuenNS = (UInt32)((NGParameters.m_vcNGParameterStS[i].fValueMax - dwItemValuenS) * 1000 * 1000 * 1000);
                            dwItemValue = mainForm.m_U32U32ConstVarS.gGetIDByValue(dwItemValuenS, dwItemValuenNS);
                        }
                        else
                        {
                            dwItemValue = mainForm.m_FConstVarS.gGetIDByValue(NGParameters.m_vcNGParameterStS[i].fValueMax);
                        }
                    }
                    NGParameters.m_vcNGParameterStS[i].dwValueMaxID = dwItemValue;
                }
            }
        }

        /// <summary>
        /// Returns 0 at once for a count of zero or less. Otherwise it writes the first nTransCnt
        /// floats as 4-byte values into a scratch buffer of nMaxStepBufLen bytes and takes a CRC32
        /// over exactly those bytes. Three floats give a CRC over 12 bytes. The count must fit both
        /// the array and the buffer size.
        /// </summary>
        public UInt32 CalcSIM_CRC(ref float[] fTransData, int nTransCnt)
        {
            UInt32 iSIMCRC = 0;
            if (nTransCnt <= 0) return iSIMCRC;
            byte[] temp = new byte[nMaxStepBufLen];
            MemoryStream ms_Temp = new MemoryStream(temp);
            BinaryWriter bw_Temp = new BinaryWriter(ms_Temp);
            Int32 nSIMDataLen = 0;
            for (int i = 0; i < nTransCnt; i++)
            {
                bw_Temp.Write((float)(fTransData[i])); //SIMCV
                nSIMDataLen += 4;
            }
            CRC32Cls crc32 = new CRC32Cls();
            // Only the first nSIMDataLen bytes are hashed, so the unused tail of the buffer does
            // not affect the result.
            iSIMCRC = (UInt32)crc32.GetCRC32Str(temp, nSIMDataLen);
            return iSIMCRC;

        }
        /// <summary>
        /// Packs the float data of every dictSIMDatas entry, one after another, into m_btSIMFile
        /// and records where each entry starts. It then points every simulation step at its entry
        /// by matching CRCs. m_nSimRealLen ends as the number of bytes used.
        /// </summary>
        private bool Trans2SIMFile(ref StepInfoTS stepInfoTs)
        {
            m_nSimRealLen = 0;
            // The shared buffer is zeroed and the length reset on every call, so the packing
            // always starts from offset 0.
            Array.Clear(m_btSIMFile, 0, nMaxStepBufLen);
            MemoryStream ms = new MemoryStream(m_btSIMFile);
            BinaryWriter bw = new BinaryWriter(ms);
            byte[] temp = new byte[nMaxStepBufLen];
            MemoryStream ms_Temp = new MemoryStream(temp);
            BinaryWriter bw_Temp = new BinaryWriter(ms_Temp);
            int nOneSIMDataLen = 0;
            bool bFind = false;
            bool bRemoved = true;
            // Drops entries whose CRC no longer matches any simulation step. A Dictionary cannot
            // be changed while a foreach runs over it, so after each removal the loop breaks and
            // starts a new pass. The while loop stops after a pass that removes nothing.
            while (bRemoved)
            {
                bRemoved = false;
                foreach (UInt32 key in dictSIMDatas.Keys)
                {
                    bFind = false;
                    for (int i = 0; i < stepInfoTs.m_vcStep.Count; i++)
                    {
                        if (stepInfoTs.m_vcStep[i].btStepType == EnumStepType.stSim && dictSIMDatas[key].m_nSIMCRC == stepInfoTs.m_vcStep[i].dwSIMCRC)
                        {
                            bFind = true;
                            break;
                        }

                    }
                    if (!bFind)
                    {
                        dictSIMDatas.Remove(key);
                        bRemoved = true;
                        break;
                    }
                }
            }
            foreach (UInt32 key in dictSIMDatas.Keys)
            {
                nOneSIMDataLen = 0;
                // The scratch writer is rewound and the buffer cleared for each entry, so earlier
                // data cannot leak into the bytes copied out below.
                bw_Temp.Seek(0, SeekOrigin.Begin);
                Array.Clear(temp, 0, temp.Length);
                for (int i = 0; i < dictSIMDatas[key].m_nTransCnt; i++)
                {
                    bw_Temp.Write((float)(dictSIMDatas[key].m_fSIMData[i]));
                    nOneSIMDataLen += 4;
                }
                // The check comes before the copy, so when an entry would push the packed total
                // past 7989148 bytes the method returns without writing that entry. Steps are not
                // updated on that path.
                if((m_nSimRealLen + nOneSIMDataLen) > 7989148)
                {
                    return false;
                }
                bw.Write(temp, 0, nOneSIMDataLen);
                // Offsets and counts are in floats, not bytes. For example, a first entry of 10
                // floats gets begin 0 and count 10 and moves the length to 40 bytes, so the next
                // entry begins at index 10.
                dictSIMDatas[key].nBeginIndex = (UInt32)m_nSimRealLen / 4;
                m_nSimRealLen += nOneSIMDataLen;
                dictSIMDatas[key].nRecordCount = (uint)nOneSIMDataLen / 4;
            }
            for (int i = 0; i < stepInfoTs.m_vcStep.Count; i++)
            {
                if (stepInfoTs.m_vcStep[i].btStepType == EnumStepType.stSim)
                {

                    // The first entry with a matching CRC wins. A simulation step with no match
                    // keeps its previous stSIMFile values.
                    foreach (UInt32 key in dictSIMDatas.Keys)
                    {

                        if (dictSIMDatas[key].m_nSIMCRC == stepInfoTs.m_vcStep[i].dwSIMCRC)
                        {
                            stepInfoTs.m_vcStep[i].stSIMFile.nBeginIndex = dictSIMDatas[key].nBeginIndex;
                            stepInfoTs.m_vcStep[i].stSIMFile.nRecordCount = dictSIMDatas[key].nRecordCount;
                            break;
                        }
                    }
                }
            }
            return false;

        }
    
        /// <summary>
        /// Writes the ID table section. The count goes first as a UInt32, then one UInt32 per ID,
        /// then zero padding, and finally the directory entry for BlockVarRuleTable. It also
        /// rebuilds mvcRTField from the current RT data list.
        /// </summary>
        private void WriteRTFileData(ref Int64[] nSectionStartPos, BinaryWriter binStream, ref String strError)
        {
            Int64 nSectionBegin = 0;
            Int64 nSectionEnd = 0;
            Int64 nSectionLen = 0;

            int nItmCount = 0;
            byte[] temp = new byte[3];
            nSectionBegin = binStream.BaseStream.Position;
            List<UInt32> vcLocalID = new List<UInt32>();

            mvcRTField.Clear();
            vcLocalID.Clear();

            // UpdateRTFileID is called before the dwVarID values are copied out below.
            UpdateRTFileID();
            // The RT IDs are taken as they are, including any repeats among them. Only the bus
            // sub-pack IDs added next are checked against this list.
            for (int i = 0; i < mRTDataStSM.m_vcRTDataSt.Count(); i++)
            {
                mvcRTField.Add(mRTDataStSM.m_vcRTDataSt[i]);
                vcLocalID.Add(mRTDataStSM.m_vcRTDataSt[i].dwVarID);
            }

            bool bFind = false;

            MsgSubPackTS MsgSubPackT = mainForm.m_BusSubPackTS;
            Int32 nMsgSubPackTCount = MsgSubPackT.m_vcMsgSubPackT.Count();
            // Appends each bus sub-pack ID not already in the list. For example, RT IDs {5, 7} and
            // bus IDs {7, 9} give the list 5, 7, 9 and a count of 3.
            for (int i = 0; i < nMsgSubPackTCount; i++)
            {
                bFind = false;
                UInt32 dwIDMsgSubpackT = MsgSubPackT.m_vcMsgSubPackT[i].m_dwVarID;
                for (int m = 0; m < vcLocalID.Count; m++)
                {
                    if (dwIDMsgSubpackT == vcLocalID[m])
                    {
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    vcLocalID.Add(dwIDMsgSubpackT);
                }
            }

           
            nItmCount = vcLocalID.Count;
            binStream.Write(((UInt32)nItmCount));

            for (int k = 0; k < vcLocalID.Count; k++)
            {
                binStream.Write(vcLocalID[k]);
            }

            nSectionEnd = binStream.BaseStream.Position;
            nSectionLen = nSectionEnd - nSectionBegin;

            // The length passed in is measured from the section start, so the padding makes the
            // section length a multiple of 16, not the absolute stream position.
            nAddSpaceTo16(binStream, (UInt32)nSectionLen);

            nSectionEnd = binStream.BaseStream.Position;
            nSectionLen = nSectionEnd - nSectionBegin;
            //UpdateSectionPPS                       
            binStream.Seek((Int32)nSectionStartPos[(Int32)EnumBlockT.BlockVarRuleTable - 1], SeekOrigin.Begin);
            binStream.Write((Byte)EnumBlockT.BlockVarRuleTable);
            binStream.Write(temp, 0, temp.Length);
            binStream.Write((UInt32)nSectionBegin);
            binStream.Write((UInt32)nSectionLen);

            // Seeking back to the padded end lets the next section writer continue right after
            // this section.
            binStream.Seek((Int32)nSectionEnd, SeekOrigin.Begin);
        }
        /// <summary>
        /// Writes the message section. The DBC properties are encoded first, then a UInt32 count of
        /// message records, then each record encoded with the traffic mode and bForName, then
        /// padding and the Block1553Table directory entry.
        /// </summary>
        private void WriteDBCFileData(ref Int64[] nSectionStartPos, BinaryWriter binStream, ref String strError, bool bForName)
        {
            Int64 nSectionBegin = 0;
            Int64 nSectionEnd = 0;
            Int64 nSectionLen = 0;

            int nItmCount = 0;
            byte[] temp = new byte[3];
            MsgSubPackTS MsgSubPackT = mainForm.m_BusSubPackTS;
            nSectionBegin = binStream.BaseStream.Position;
            DBCFilePros StDBCPros = mainForm.m_StDBCPros;


            StDBCPros.Encode(binStream, ref strError);
            UInt32 nLenBig = 0;

            MsgSubPackTS MsgSubPackTS2 = new MsgSubPackTS();
            for (int j = 0; j < MsgSubPackT.m_vcMsgSubPackT.Count(); j++)
            {
                // Bit 31 of the message ID marks a long message and the low 8 bits give its length
                // in bytes. Only a marked message longer than 16 bytes is split.
                UInt32 nIsBigMsg = (MsgSubPackT.m_vcMsgSubPackT[j].m_dwMsgID & 0x80000000) >> 31;
                nLenBig = MsgSubPackT.m_vcMsgSubPackT[j].m_dwMsgID;
                nLenBig = nLenBig & 0xFF;
                if ((nIsBigMsg > 0) && (nLenBig > 16))
                {
                    UInt32 uiBigCount = 0;
                    // The chunk count rounds up. A length of 40 gives 40 / 16 = 2 with a remainder
                    // of 8, so 3 chunks copy bytes 0–15, 16–31 and 32–47 of m_vcbtFullMsgWrite.
                    uiBigCount = nLenBig / 16;
                    if ((nLenBig % 16) > 0) uiBigCount = nLenBig / 16 + 1;
                    for (int i = 0; i < (UInt32)uiBigCount; i++)
                    {
                        PridaLix.MsgSubPackT lsMsgSubPackT = new PridaLix.MsgSubPackT();
                        lsMsgSubPackT.Copy(MsgSubPackT.m_vcMsgSubPackT[j]);
                        if (i > 0)
                        {
                            // Only the first chunk keeps the original message ID; each following
                            // chunk is written with ID 0.
                            lsMsgSubPackT.m_dwMsgID = 0;
                        }
                        for (int k = 0; k < 16; k++)
                        {
                            lsMsgSubPackT.m_vcbtMsgWrite[k] = MsgSubPackT.m_vcMsgSubPackT[j].m_vcbtFullMsgWrite[k + i * 16];
                        }
                        MsgSubPackTS2.m_vcMsgSubPackT.Add(lsMsgSubPackT);
                    }
                }
                else
                {
                    PridaLix.MsgSubPackT lsMsgSubPackT = new PridaLix.MsgSubPackT();
                    lsMsgSubPackT.Copy(MsgSubPackT.m_vcMsgSubPackT[j]);
                    // An unsplit message always takes exactly the first 16 bytes of its full write
                    // buffer, whatever its stated length.
                    for (int i = 0; i < 16; i++)
                    {
                        lsMsgSubPackT.m_vcbtMsgWrite[i] = MsgSubPackT.m_vcMsgSubPackT[j].m_vcbtFullMsgWrite[i];
                    }
                    MsgSubPackTS2.m_vcMsgSubPackT.Add(lsMsgSubPackT);
                }
            }
            // The count written is the number of 16-byte records after splitting, not the number
            // of configured messages.
            nItmCount = MsgSubPackTS2.m_vcMsgSubPackT.Count();
            binStream.Write(((UInt32)nItmCount));

            Byte btTrafMode = (Byte)StDBCPros.m_StDBCPros.m_btTrafMode;

            if (nItmCount > 0)
            {
                for (int l = 0; l < MsgSubPackTS2.m_vcMsgSubPackT.Count; l++)
                {
                    MsgSubPackTS2.m_vcMsgSubPackT[l].Encode(binStream, btTrafMode, EnumVerSWJ.eVerSWJ_9_1_5_2, ref strError, bForName);
                }
            }

            nSectionEnd = binStream.BaseStream.Position;
            nSectionLen = nSectionEnd - nSectionBegin;

            nAddSpaceTo16(binStream, (UInt32)nSectionLen);

            nSectionEnd = binStream.BaseStream.Position;
            nSectionLen = nSectionEnd - nSectionBegin;

            //UpdateSectionPPS
            binStream.Seek((Int32)nSectionStartPos[(Int32)EnumBlockT.Block1553Table - 1], SeekOrigin.Begin);
            binStream.Write((Byte)EnumBlockT.Block1553Table);
            binStream.Write(temp, 0, temp.Length);
            binStream.Write((UInt32)nSectionBegin);
            binStream.Write((UInt32)nSectionLen);

            binStream.Seek((Int32)nSectionEnd, SeekOrigin.Begin);
        }


        /// <summary>
        /// Writes the NG parameter section: a UInt32 count, one encoded record per enabled row,
        /// padding, then the BlockNGParameterTable directory entry. The IDs copied here are the
        /// ones UpdateNGParametersID stores, so that method has to run first for them to be
        /// current.
        /// </summary>
        private void WriteNGParamData(ref Int64[] nSectionStartPos, BinaryWriter binStream, ref String strError)
        {
            Int64 nSectionBegin = 0;
            Int64 nSectionEnd = 0;
            Int64 nSectionLen = 0;
            int nItmCount = 0;
            byte[] temp = new byte[3];
            NGParameterStS NGParameters = mainForm.m_NGParameters;
            nSectionBegin = binStream.BaseStream.Position;

            NGParamS newNGParams = new NGParamS();
            for (int i = 0; i < NGParameters.m_vcNGParameterStS.Count(); ++i)
            {
                // Only rows with m_btEnable above zero are written, so the count can be smaller
                // than the number of configured rows, and it is 0 when none are enabled.
                if (NGParameters.m_vcNGParameterStS[i].m_btEnable > 0)
                {
                    NGParam param = new NGParam();
                    param.dwVarID = NGParameters.m_vcNGParameterStS[i].dwVarID;
                    param.dwValueMaxID = NGParameters.m_vcNGParameterStS[i].dwValueMaxID;
                    param.dwValueMinID = NGParameters.m_vcNGParameterStS[i].dwValueMinID;
                    param.dwResult = NGParameters.m_vcNGParameterStS[i].dwResult;
                    newNGParams.m_vcNGParamS.Add(param);
                }

            }
            nItmCount = newNGParams.m_vcNGParamS.Count();
            binStream.Write(((UInt32)nItmCount));

            if (nItmCount > 0)
            {
                for (int i = 0; i < newNGParams.m_vcNGParamS.Count(); i++)
                {
                    newNGParams.m_vcNGParamS[i].Encode(binStream, ref strError);
                }
            }

            nSectionEnd = binStream.BaseStream.Position;
            nSectionLen = nSectionEnd - nSectionBegin;

            nAddSpaceTo16(binStream, (UInt32)nSectionLen);

            nSectionEnd = binStream.BaseStream.Position;
            nSectionLen = nSectionEnd - nSectionBegin;

            //UpdateSectionPPS
            binStream.Seek((Int32)nSectionStartPos[(Int32)EnumBlockT.BlockNGParameterTable - 1], SeekOrigin.Begin);
            binStream.Write((Byte)EnumBlockT.BlockNGParameterTable);
            binStream.Write(temp, 0, temp.Length);
            binStream.Write((UInt32)nSectionBegin);
            binStream.Write((UInt32)nSectionLen);

            binStream.Seek((Int32)nSectionEnd, SeekOrigin.Begin);
        }
        /// <summary>
        /// Appends zero bytes until nLen reaches the next multiple of 16. For example, 20 leaves a
        /// remainder of 4, so 12 bytes are added to reach 32. A length of 32 adds nothing.
        /// </summary>
        private void nAddSpaceTo16(BinaryWriter binstream, UInt32 nLen)
        {
            UInt32 nMod = nLen % 16;
            if (nMod > 0)
            {
                UInt32 nAdd = (UInt32)(16 - nMod);
                for (int i = 0; i < nAdd; i++)
                {
                    binstream.Write((Byte)0);
                }
            }
        }
        /// <summary>
        /// For each slot in iRegAddr, ClearReg is called with the slot index, then the slot is set
        /// to -1.
        /// </summary>
        public void CleariRegAddr()
        {
            for (int i = 0; i < iRegAddr.Count(); i++)
            {
                ClearReg(i);
                iRegAddr[i] = -1;
            }

        }
        /// <summary>
        /// Writes each SysVar's value in the width its type calls for and returns the number of
        /// bytes written. u32, s32 and float take 4 bytes; u32u32, u64 and double take 8. For
        /// example, one u32 and one double return 12. A type not listed here writes nothing and
        /// adds 0.
        /// </summary>
        private int WriteConstVarID(ref List<SysVar> vcSysVar, ref BinaryWriter binStream, ref String strError)
        {
            long begin = binStream.BaseStream.Position;//call保存位置


            int nConstCount = vcSysVar.Count();
            for (int i = 0; i < nConstCount; i++)
            {
                SysVar sysValue = vcSysVar[i];
                if (sysValue.mVarType == TagValueType.eValue_u32)
                {
                    binStream.Write((UInt32)sysValue.m_uValue); //32
                }
                else if (sysValue.mVarType == TagValueType.eValue_s32)
                {
                    binStream.Write((Int32)sysValue.m_nValue);
                }
                else if (sysValue.mVarType == TagValueType.eValue_float)
                {
                    binStream.Write((float)sysValue.m_fValue); //float
                }
                else if (sysValue.mVarType == TagValueType.eValue_u32u32)
                {
                    // The paired value is written as two UInt32 values, the whole part first and
                    // then the fraction part.
                    binStream.Write((UInt32)sysValue.m_U32U32S);  //先写整数部分
                    binStream.Write((UInt32)sysValue.m_U32U32NS); //再写小数部分
                }
                else if (sysValue.mVarType == TagValueType.eValue_u64)
                {
                    binStream.Write((UInt64)sysValue.m_u64Value);
                }
                else if (sysValue.mVarType == TagValueType.eValue_double)
                {
                    binStream.Write((Double)sysValue.m_dValue); //double
                }
            }

            int after = (int)(binStream.BaseStream.Position - begin);


            return after;
        }
        /// <summary>
        /// Writes the raw write and verify byte values of SetSMB entries that do not come from a
        /// variable. Each value is padded to 64 bytes. Each written block gets an ID built from
        /// dwGlIDIn, and dwGlIDIn is then advanced by 16. Because dwGlIDIn is passed by ref, the
        /// caller receives the next free value.
        /// </summary>
        private void WriteByteList(ref UInt32 dwGlIDIn, ref BinaryWriter binStream, ref string strError)
        {

            UInt32 dwIDMsg = 0, nPos = 0, nPosEnd = 0;
            SetSMBStS setSMBStS = mainForm.m_SetSMBsts;
            for (int i = 0; i < setSMBStS.m_vcSetSMBStS.Count; i++)
            {
                // Only entries marked write or read-write take part on the write side. The verify
                // side below depends only on bReadVerify.
                if ((setSMBStS.m_vcSetSMBStS[i].btReadWrite == (byte)EnumReadOrWrite.stWrite)
                    || (setSMBStS.m_vcSetSMBStS[i].btReadWrite == (byte)EnumReadOrWrite.stReadWrite))
                {
                    if (!setSMBStS.m_vcSetSMBStS[i].bWriteVar)
                    {
                        nPos = (UInt32)binStream.BaseStream.Position;
                        binStream.Write(setSMBStS.m_vcSetSMBStS[i].m_vcbtWriteVal, 0, setSMBStS.m_vcSetSMBStS[i].m_vcbtWriteVal.Length);
                        nPosEnd = (UInt32)binStream.BaseStream.Position;
                        // A value of 64 bytes or more gets no padding, so its block takes its full
                        // length and the blocks after it shift by the extra bytes.
                        Int32 nAddLen = 64 - (Int32)(nPosEnd - nPos);
                        if (nAddLen > 0)
                        {
                            byte[] temp = new byte[nAddLen];
                            for (int j = 0; j < temp.Length; j++)
                            {
                                temp[j] = 0;
                            }
                            binStream.Write(temp, 0, temp.Length);
                        }
                        // The ID combines the constant 0x0C050000 with the counter. For example, a
                        // counter of 0x20 gives 0x0C050020 and leaves the counter at 0x30.
                        dwIDMsg = 0x0C050000 | dwGlIDIn;
                        setSMBStS.m_vcSetSMBStS[i].dwWriteVarID = dwIDMsg;
                        dwGlIDIn = dwGlIDIn + 16;
                    }
                }
                if (setSMBStS.m_vcSetSMBStS[i].bReadVerify)
                {
                    if (!setSMBStS.m_vcSetSMBStS[i].bVerifyVar)
                    {
                        nPos = (UInt32)binStream.BaseStream.Position;
                        binStream.Write(setSMBStS.m_vcSetSMBStS[i].m_vcbtVerifyVal, 0, setSMBStS.m_vcSetSMBStS[i].m_vcbtVerifyVal.Length);
                        nPosEnd = (UInt32)binStream.BaseStream.Position;
                        Int32 nAddLen = 64 - (Int32)(nPosEnd - nPos);
                        if (nAddLen > 0)
                        {
                            byte[] temp = new byte[nAddLen];
                            for (int j = 0; j < temp.Length; j++)
                            {
                                temp[j] = 0;
                            }
                            binStream.Write(temp, 0, temp.Length);
                        }
                        dwIDMsg = 0x0C050000 | dwGlIDIn;
                        setSMBStS.m_vcSetSMBStS[i].dwVerifyVarID = dwIDMsg;
                        dwGlIDIn = dwGlIDIn + 16;
                    }
                }
            }
        }
        /// <summary>
        /// Resolves the write and verify IDs of SetSMB entries whose values come from a variable,
        /// looking the name up in the user-variable or bus table according to the entry's source.
        /// WriteByteList sets the IDs of entries with literal values, so the two methods together
        /// cover both kinds.
        /// </summary>
        private void UpdateSetSMBVarID()
        {
            UInt32 dwID = 0;
            String strItemName = "";


            SetSMBStS SEtSMBSts = mainForm.m_SetSMBsts;
            for (int i = 0; i < SEtSMBSts.m_vcSetSMBStS.Count; i++)
            {
                if (SEtSMBSts.m_vcSetSMBStS[i].bWriteVar)
                {
                    strItemName = new string(SEtSMBSts.m_vcSetSMBStS[i].m_vcWriteVarName);
                    if (SEtSMBSts.m_vcSetSMBStS[i].btWriteDataSrc == (byte)EnumWriteDataSrc.stDataUserVar)
                    {
                        dwID = mainForm.m_AddConstomVarS.gGetVarID(strItemName);

                    }
                    else if (SEtSMBSts.m_vcSetSMBStS[i].btWriteDataSrc == (byte)EnumWriteDataSrc.stDataBusVar)
                    {
                        dwID = mainForm.m_BusSubPackTS.gGetIDByName(strItemName);
                    }
                    SEtSMBSts.m_vcSetSMBStS[i].dwWriteVarID = dwID;
                }
                if (SEtSMBSts.m_vcSetSMBStS[i].bReadVerify)
                {
                    if (SEtSMBSts.m_vcSetSMBStS[i].bVerifyVar)
                    {
                        strItemName = new string(SEtSMBSts.m_vcSetSMBStS[i].m_vcVerifyVarName);
                        if (SEtSMBSts.m_vcSetSMBStS[i].btVerifyDataSrc == (byte)EnumWriteDataSrc.stDataUserVar)
                        {
                            dwID = mainForm.m_AddConstomVarS.gGetVarID(strItemName);
                        }
                        else if (SEtSMBSts.m_vcSetSMBStS[i].btVerifyDataSrc == (byte)EnumWriteDataSrc.stDataBusVar)
                        {
                            dwID = mainForm.m_BusSubPackTS.gGetIDByName(strItemName);
                        }
                        SEtSMBSts.m_vcSetSMBStS[i].dwVerifyVarID = dwID;
                    }
                    // Every read-verify entry has its readback ID reset to 0, whether or not its
                    // verify value comes from a variable.
                    SEtSMBSts.m_vcSetSMBStS[i].dwReadbackID = 0;
                }
            }
        }
        /// <summary>
        /// Opening with FileMode.Create and disposing at once leaves the log file empty, creating
        /// it if needed. The log folder under the application start path must already exist, or
        /// FileStream throws.
        /// </summary>
        public void ClearDecodeInstructionsMsg()
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\DecodeInstructions.txt", FileMode.Create, FileAccess.Write))
            {

            }
        }
        /// <summary>
        /// Appends one message to the same log that ClearDecodeInstructionsMsg empties. The seek to
        /// the end keeps earlier text. Because the message is followed by "\n" and WriteLine adds
        /// its own line ending, each entry is followed by a blank line.
        /// </summary>
        public void WriteMessage(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\DecodeInstructions.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// Empties or creates the log that WriteAutoAddRecordText appends to.
        /// </summary>
        public void ClearAutoAddRecordText()
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\AutoAddRecordVarMsg.txt", FileMode.Create, FileAccess.Write))
            {

            }
        }
        /// <summary>
        /// Appends a message to the auto-add record log, positioned at the end of the file, in the
        /// same layout as the other log writers.
        /// </summary>
        public void WriteAutoAddRecordText(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\AutoAddRecordVarMsg.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// Empties or creates the log that WriteRunTimerMsg appends to.
        /// </summary>
        public void ClearRunTimerText()
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\RunTimerMsg.txt", FileMode.Create, FileAccess.Write))
            {

            }
        }
        /// <summary>
        /// Empties or creates the ID log that WriteVarText appends to.
        /// </summary>
        public void ClearVarText()
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\VarID.txt", FileMode.Create, FileAccess.Write))
            {

            }
        }
        /// <summary>
        /// Appends a message to the ID log, opening it with OpenOrCreate and seeking to its end so
        /// earlier entries stay.
        /// </summary>
        public void WriteVarText(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\VarID.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// Empties or creates the DBC log that WriteDBCMsg appends to.
        /// </summary>
        public void ClearDBCMsg()
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\DBCMsg.txt", FileMode.Create, FileAccess.Write))
            {

            }
        }
        /// <summary>
        /// Appends a message to the DBC log, opened and closed again on every call, so each message
        /// is written to disk right away.
        /// </summary>
        public void WriteDBCMsg(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\DBCMsg.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// Appends a message to the NG parameter log that ClearNGParameterlog empties.
        /// </summary>
        public void WriteNGParameterlog(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\NGParameter.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// Empties or creates the NG parameter log by opening it with FileMode.Create.
        /// </summary>
        public void ClearNGParameterlog()
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\NGParameter.txt", FileMode.Create, FileAccess.Write))
            {

            }
        }
        /// <summary>
        /// Appends a message to the run-timer log, seeking to its end so earlier entries stay.
        /// </summary>
        public void WriteRunTimerMsg(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\RunTimerMsg.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
        
        /// <summary>
        /// Appends a message to the register-reference log in the same layout, creating the file if
        /// it does not exist yet.
        /// </summary>
        public void WriteIDRefRegMsg(string msg)
        {
            using (FileStream fs = new FileStream(Application.StartupPath + "\\log\\IDRefRegMsg.txt", FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    sw.WriteLine("{0}\n", msg, DateTime.Now);
                    sw.Flush();
                }
            }
        }
    }
}
