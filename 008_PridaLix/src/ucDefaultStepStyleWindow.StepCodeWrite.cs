/*
 * Turns step settings into the binary layout that runs a test and into 32-bit instruction words.
 * WriteStepTDemo writes three output streams. Variable-init code and stop-condition code go to the
 * first stream. The step table and each step's ID-reference records go to the second. Per-step
 * parameter blocks go to the third. The remaining methods append instruction words to a
 * List<UInt32>, most with an opcode in the top bits, register numbers at bits 17 and 12, and a
 * value in the low bits. They share the register state dwRegStatus, iRegAddr, dwRegx and dwRegy,
 * which ClearReg, GetFreeRegIndex and the store paths in StmInitData update, so the order of the
 * calls decides which registers are free. DecodeInstructions turns such a list back into text
 * lines for the message log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Encodes one SetSMB record into binStreamA, pads it with zero bytes to a whole number of
        /// uints, and reserves that many uint slots from mainForm.m_dwSpecialID. It returns the ID
        /// of the first slot it reserved.
        /// </summary>
        private uint WriteSetSMBAsInst(ref SetSMBSt SMBst, ref BinaryWriter binStreamA)
        {
            long nPos = binStreamA.BaseStream.Position;
            SetSMB setSMB = new SetSMB();
            setSMB.TransToSMB(ref SMBst);
            string strError = "";
            setSMB.Encode(binStreamA, ref strError);

            long nOffset = 0;
            uint nID = 0;
            uint nLen = 0;

            // The record length is measured as the growth of the stream position across Encode, so
            // any bytes Encode writes count toward the length.
            nOffset = binStreamA.BaseStream.Position - nPos;
            nLen = (uint)nOffset;

            // The counter is scaled by sizeof(uint) to get a byte address. A message box is shown
            // when it reaches 4 * (1024*1024 - 1).
            nID = mainForm.m_dwSpecialID * sizeof(uint);
            if (nID >= 4 * ((uint)1024*1024 - 1))
            {
                MessageBox.Show("执行代码地址超过ID的低位范围，请检查！！！");
                nID = 0;
            }
            // The returned ID is the counter value before it advances, with 0x20600000 ORed in.
            // For example, a counter of 10 gives 0x2060000A.
            nID = mainForm.m_dwSpecialID;
            nID |= 0x20600000;
            
            // Worked example: an nLen of 10 bytes gives nSize 2 with remainder 2, so nSize becomes
            // 3 and 12 - 10 = 2 zero bytes are written.
            uint nSize = nLen / ((uint)sizeof(uint));
            if ((nLen % ((uint)sizeof(uint))) != 0)
            {
                nSize += 1;
                uint tmp = nSize * ((uint)sizeof(uint)) - nLen;
                for (int i = 0; i < tmp; i++)
                {
                    binStreamA.Write(((byte)0));
                }
            }
            // Advancing by the padded uint count means the next call's ID starts right after this
            // record.
            mainForm.m_dwSpecialID = mainForm.m_dwSpecialID + (uint)nSize;
            return nID;
        }

        /// <summary>
        /// Builds the whole step program. It writes the custom-variable init code to binStreamA1, a
        /// header plus one table entry per step to binStreamA2, and per-step parameter blocks to
        /// binStreamA3. The table entries are written as placeholders first and filled in once each
        /// step's data position, length and CRC are known. It reports the bytes added to
        /// binStreamA1 and binStreamA3 through the ref lengths and returns the bytes added to
        /// binStreamA2.
        /// </summary>
        private int WriteStepTDemo(ref StepInfoTS stepInfoTs, ref long[] nStepStartPos, ref uint nCusInitEntry,
            StepInfoExcuteS stepInfoExcutes, uint dwStackPointer,
            ref BinaryWriter binStreamA1, ref BinaryWriter binStreamA2, ref BinaryWriter binStreamA3,ref int nIDDataBufLen,ref int nSpecialDataBufLen, ref string strError)
        {
            long nPos = 0;

            int i = 0;
            int nSteps = 0;
            bool bFirstCode = false;
            uint nInitCode = 0;
            uint nStepCode = 0;
            uint nAssignValue = 0;
            //  初始化步次
            nSteps = stepInfoExcutes.m_vcStep.Count(); ;
            long nStart = binStreamA1.BaseStream.Position;
            long nSpecialStart = binStreamA2.BaseStream.Position;
            long nSpecialStart3 = binStreamA3.BaseStream.Position;
            // The init entry is written before any step code, so it comes first in binStreamA1.
            // Its value is both returned through nCusInitEntry and stored in the header.
            nInitCode = WriteCustomVarInitToInstsWithMemset(dwStackPointer, ref binStreamA1);
            nCusInitEntry = nInitCode;
            // The header is four uints: the step count, the init entry, and two zeros.
            binStreamA2.Write((uint)nSteps);
            binStreamA2.Write(nInitCode);
            binStreamA2.Write((uint)0);
            binStreamA2.Write((uint)0);
            // One StepLineTips placeholder is encoded per step, and its start position is kept in
            // nStepDetailStart. That position is where the real entry is written later, after the
            // step's data follows the table.
            long[] nStepDetailStart = new long[nSteps];
            for (i = 0; i < nSteps; i++)
            {
                StepLineTips ampSLT = new StepLineTips();
                ampSLT.btStepID = (byte)(i + 1);
                ampSLT.btStepType = stepInfoExcutes.m_vcStep[i].btStepType;
                ampSLT.dwReserved = (uint)0;
                nStepDetailStart[i] = binStreamA2.BaseStream.Position;
                ampSLT.Encode(binStreamA2, ref strError);
            }


            for (i = 0; i < nSteps; i++)
            {
                //  生成具体步次，开始对应的位置：
                StepInfoT tmpStepInfoT = stepInfoTs.m_vcStep[i];
                StepInfoExcute tmpStepInfoExt = stepInfoExcutes.m_vcStep[i];
                // The per-step record buffer is a fixed m_nExeStepLen bytes. A MemoryStream over a
                // given array cannot grow, so the encoded references for one step must fit in that
                // size.
                byte [] bufferExt=new byte[m_nExeStepLen];
                BinaryWriter binStreamB = new BinaryWriter(new MemoryStream(bufferExt));
                nPos = binStreamB.BaseStream.Position;
                // Reset per step so steps without init code, stop and pause included, store 0.
                nStepCode = 0;
                // The block writers below append to binStreamA3 in a fixed order: pulse,
                // resistance measurement, SIM file, voltage profile, current profile, record
                // detail, then stop conditions. Each returned ID is added as an IDRefValueID with
                // dwValueID 0, so the references keep that same order.
                if ((EnumStepType)tmpStepInfoExt.btStepType == EnumStepType.stPulse)
                {
                    IDRefValueID IDRefValueIDObj1 = new IDRefValueID();
                    IDRefValueIDObj1.dwValID = WriteStepPulse(ref tmpStepInfoExt, ref tmpStepInfoT, ref binStreamA3, ref strError);
                    IDRefValueIDObj1.dwValueID = (uint) 0;
                    tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj1);
                }
                if ((EnumStepType)tmpStepInfoExt.btStepType == EnumStepType.stMeasureRes)
                {
                    IDRefValueID IDRefValueIDObj5 = new IDRefValueID();
                    IDRefValueIDObj5.dwValID = WriteStepMeasureRes(ref tmpStepInfoT, ref binStreamA3, ref strError);
                    IDRefValueIDObj5.dwValueID = (uint) 0;
                    tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj5);
                }
                if ((EnumStepType)tmpStepInfoExt.btStepType == EnumStepType.stSim)
                {
                    IDRefValueID IDRefValueIDObj7 = new IDRefValueID();
                    IDRefValueIDObj7.dwValID = WriteStepSIMFile(ref tmpStepInfoT, ref binStreamA3, ref strError);
                    IDRefValueIDObj7.dwValueID = (uint) 0;
                    tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj7);
                }
                if ((EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stStop && (EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stPause)
                {
                    //  执行的初始化
                    if (true == tmpStepInfoT.boInitStep)
                    {
                        ExcuteCodeS hExcutionsInit = tmpStepInfoExt.m_hExcuteSInitStep;
                        nStepCode = WriteExcutionsToInsts(hExcutionsInit, ref binStreamA1, false, tmpStepInfoT.dwStepID);
                    }

                    //  工步级别执行的初始化值
                    if (bFirstCode == false && tmpStepInfoExt.m_hExcuteCodesSList.m_vcExcuteCodeSList.Count > 0)
                    {
                        // nAssignValue is filled only at the first step whose execution list is
                        // not empty, and it is never reset. Every later step, including stop and
                        // pause steps, stores that same value, and steps before it store 0.
                        ExcuteCodeSList mExcuteList = tmpStepInfoExt.m_hExcuteCodesSList;
                        nAssignValue = WriteExcutionsListToInsts(mExcuteList, ref binStreamA1);
                        bFirstCode = true;
                    }

                }


                if ((EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stStop && (EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stPause)
                {
                    // A profile block is written only when both its outer switch and its inner
                    // switch are on.
                    if (tmpStepInfoT.mProfPrtParam.bAtl_CCVolBiasSetting == true)
                    {
                        if (tmpStepInfoT.mProfPrtParam.bCCVBiasSetting1 == true)
                        {
                            IDRefValueID IDRefValueIDObj21 = new IDRefValueID();
                            IDRefValueIDObj21.dwValID = WriteVoltageWavyProfParam(ref tmpStepInfoT, ref binStreamA3, ref strError);
                            IDRefValueIDObj21.dwValueID = (uint)0;
                            tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj21);
                        }
                    }
                    if (tmpStepInfoT.mProfPrtParam.bAtl_CurBiasSetting == true)
                    {
                        if (tmpStepInfoT.mProfPrtParam.bCurBiasSetting1 == true)
                        {
                            IDRefValueID IDRefValueIDObj22 = new IDRefValueID();
                            IDRefValueIDObj22.dwValID = WriteCurrentWavyProfParam(ref tmpStepInfoT, ref binStreamA3, ref strError);
                            IDRefValueIDObj22.dwValueID = (uint)0;
                            tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj22);
                        }
                    }
                }

                if ((EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stStop && (EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stPause)
                {
                    // A record-detail block is written only when the step has at least one record
                    // setting.
                    if (tmpStepInfoT.setRecordDetailSetStS.m_vcRecordDetailSetStS.Count()>0)
                    {
                        IDRefValueID IDRefValueIDObj21 = new IDRefValueID();
                        IDRefValueIDObj21.dwValID = WriteStepRecordDetail(ref tmpStepInfoT, ref binStreamA3, ref strError);
                        IDRefValueIDObj21.dwValueID = (uint)0;
                        tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj21);
                    }
                }

                if ((EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stStop && (EnumStepType)tmpStepInfoExt.btStepType != EnumStepType.stPause)
                {
                    // 终止条件列表生成：
                    for (int j = 0; j < tmpStepInfoExt.m_hStopCondParamsDemo.m_vcStopCondParamDemo.Length; j++)
                    {
                        //终止条件是否有效：
                        if (tmpStepInfoExt.m_hStopCondParamsDemo.m_vcStopCondParamDemo[j] != null
                            && stepInfoTs.m_vcStep[i].IsEnableStopCondPrmBit(j) == true)
                        {
                            // Only slots that are non-null and whose enable bit j is set produce a
                            // condition. A condition writes code to binStreamA1 as well as data to
                            // binStreamA3.
                            IDRefValueID IDRefValueIDObj3 = new IDRefValueID();
                            IDRefValueIDObj3.dwValID = WriteStepCndExpr(ref tmpStepInfoExt, stepInfoTs.m_vcStep[i],
                                j, ref binStreamA1, ref binStreamA3,ref strError);
                            IDRefValueIDObj3.dwValueID = (uint)0;
                            tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Add(IDRefValueIDObj3);
                        }

                    }
                   
                }
                // Every reference collected for this step is encoded into the step buffer, in the
                // order it was added.
                int nIDRefValueIDs = 0;
                nIDRefValueIDs = tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID.Count;
                for (int j1 = 0; j1 < nIDRefValueIDs; j1++)
                {
                    tmpStepInfoExt.m_hIDRefValueIDs.m_vcIDRefValueID[j1].Encode(binStreamB);
                }
                long nEndPos = binStreamB.BaseStream.Position;
                long nOffset = nEndPos - nPos;
                int nOffs = (int)nOffset;

                // Only the used part of the buffer, nOffs bytes, is copied into binStreamA2. nPos
                // then marks where this step's data begins in that stream.
                nPos = binStreamA2.BaseStream.Position;
                binStreamA2.Write(bufferExt, 0, nOffs);
                nEndPos = binStreamA2.BaseStream.Position;
                nOffset = nEndPos - nPos;
                uint nCRC = 0;
                CRC32Cls aCRC32 = new CRC32Cls();
                // The CRC covers exactly the nOffs bytes just copied, so it matches the data at
                // nPos.
                nCRC = (uint)aCRC32.GetCRC32Str(bufferExt, nOffs);


                //  工步列表
                nStepStartPos[i] = nPos;
                // Goes back to this step's placeholder and overwrites it with the step number, the
                // type, two zero bytes, the data position, the length, the step code, the assign
                // value, two zeros and the CRC. That is 4 bytes plus seven uints.
                binStreamA2.Seek((int)(nStepDetailStart[i]), SeekOrigin.Begin);
                binStreamA2.Write((byte)(i + 1));
                binStreamA2.Write((byte)tmpStepInfoExt.btStepType);
                binStreamA2.Write((byte)0);
                binStreamA2.Write((byte)0);
                binStreamA2.Write((uint)(nPos));
                binStreamA2.Write((uint)(nOffset));
                binStreamA2.Write((uint)(nStepCode));
                binStreamA2.Write((uint)(nAssignValue));
                binStreamA2.Write((uint)0);
                binStreamA2.Write((uint)0);
                binStreamA2.Write((uint)nCRC);
                // Returning to nEndPos is required; otherwise the next step's data would overwrite
                // the table.
                binStreamA2.Seek((int)(nEndPos), SeekOrigin.Begin);

            }
            // The byte counts are measured from each stream's position at entry, so they are
            // relative even when the streams already held data.
            nIDDataBufLen = (int)(binStreamA1.BaseStream.Position - nStart);
            nSpecialDataBufLen= (int)(binStreamA3.BaseStream.Position - nSpecialStart3);
           

            return (int)(binStreamA2.BaseStream.Position - nSpecialStart);
        }

        /// <summary>
        /// Emits the instruction words that convert the value in register nDstReg from type
        /// dwValType1 to type dwValType2. It may move the value to a newly allocated register pair,
        /// and it reports the new register back through nDstReg.
        /// </summary>
        public void CastWitdth(ref int nDstReg, uint dwValType1, uint dwValType2,
            ref List<UInt32> mvcExcution)
        {
            // A negative register means there is nothing to convert, so nothing is emitted.
            if (nDstReg < 0)
            {
                return;
            }
            int nRegIndex = -1;
            nRegIndex = nDstReg;
            uint nExcutionOne = 0;

            if (dwValType1 != dwValType2) //类型不相等，则判别类型是否需要转换
            {
                // When the target type is 1, an extra word with width 0x01000000 and selector 11
                // is added before the main conversion word.
                if (dwValType2 == 1)
                {
                    nExcutionOne = 0x94000000;
                    nExcutionOne |= 0x01000000;
                    nExcutionOne |= ((((uint)nDstReg) << 17));
                    nExcutionOne |= (((uint)nDstReg) << 12);
                    nExcutionOne |= 11;
                    mvcExcution.Add(nExcutionOne);

                }

                // Base conversion word: opcode 0x94000000 with the source register at bit 12. Each
                // branch adds the destination register at bit 17, a width of 0x02000000 or
                // 0x03000000, and a selector in the low bits. Any type pair not listed adds
                // nothing beyond the optional prefix word.
                nExcutionOne = 0x94000000;
                nExcutionOne |= (((uint)(nDstReg)) << 12);

                // Worked example: nDstReg 3 converting type 7 to type 3 gives 0x94000000 | 0x3000
                // | 0x60000 | 0x02000000 | 0, which is 0x96063000.
                if (dwValType1 == 7)
                {
                    nExcutionOne |= (((uint)nDstReg) << 17);
                    if (dwValType2 == 3 ||
                        dwValType2 == 1)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= (((uint)0));
                        mvcExcution.Add(nExcutionOne);

                        return;
                    }
                    else if (dwValType2 == 4 ||
                             dwValType2 == 2 ||
                             dwValType2 == 0)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= (((uint)1));
                        mvcExcution.Add(nExcutionOne);
                        return;
                    }
                    else if (dwValType2 == 8)
                    {
                        nExcutionOne |= 0x03000000;
                        nExcutionOne |= 8;
                        mvcExcution.Add(nExcutionOne);
                        // Results with width 0x03000000 are followed by ClearReg on the register
                        // after the destination, which frees that register.
                        ClearReg(nRegIndex + 1);
                        return;
                    }

                }
                else if (dwValType1 == 3 ||
                         dwValType1 == 1)
                {
                    nExcutionOne |= (((uint)nDstReg) << 17);
                    if (dwValType2 == 7)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= 2;
                        mvcExcution.Add(nExcutionOne);
                        return;
                    }
                    else if (dwValType2 == 8)
                    {
                        nExcutionOne |= 0x03000000;
                        nExcutionOne |= 9;
                        mvcExcution.Add(nExcutionOne);
                        ClearReg(nRegIndex + 1);

                        return;
                    }
                }
                else if (dwValType1 == 8)
                {
                    // For source type 8, the destination becomes a newly allocated register pair.
                    // The old register, nRegIndex, stays the source in bits 12 and is freed.
                    nDstReg = GetFreeRegIndex(true);
                    nExcutionOne |= (((uint)(nDstReg)) << 17);
                    ClearReg(nRegIndex);
                    if (dwValType2 == 3 ||
                        dwValType2 == 1)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= 3;
                        mvcExcution.Add(nExcutionOne);
                        return;
                    }
                    else if (dwValType2 == 4 ||
                             dwValType2 == 2 ||
                             dwValType2 == 0)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= 4;
                        mvcExcution.Add(nExcutionOne);
                        return;
                    }
                    else if (dwValType2 == 7)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= 5;
                        mvcExcution.Add(nExcutionOne);
                        return;
                    }
                    else if (dwValType2 == 6)
                    {
                        nExcutionOne |= 0x03000000;
                        nExcutionOne |= 6;
                        mvcExcution.Add(nExcutionOne);
                        ClearReg(nRegIndex + 1);
                        return;
                    }
                }
                else if (dwValType1 == 4 ||
                         dwValType1 == 2 ||
                         dwValType1 == 0)
                {
                    nExcutionOne |= (((uint)nDstReg) << 17);
                    if (dwValType2 == 7)
                    {
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= 2;
                        mvcExcution.Add(nExcutionOne);
                        return;
                    }
                    else if (dwValType2 == 8)
                    {
                        nExcutionOne |= 0x03000000;
                        nExcutionOne |= 9;
                        mvcExcution.Add(nExcutionOne);
                        ClearReg(nRegIndex + 1);
                        return;
                    }

                    // For these source types, any other target type emits nothing and leaves the
                    // register unchanged.
                    return;
                }
                else if (dwValType1 == 6)
                {
                    if (dwValType2 == 7)
                    {
                        nExcutionOne = 0x94000000;
                        nExcutionOne |= (((uint)nDstReg) << 12);
                        nExcutionOne |= ((((uint)nDstReg) << 17));
                        nExcutionOne |= 0x02000000;
                        nExcutionOne |= 2;
                        mvcExcution.Add(nExcutionOne);
                    }
                    else if (dwValType2 == 8)
                    {
                        nExcutionOne = 0x94000000;
                        nExcutionOne |= (((uint)nDstReg) << 12);
                        nExcutionOne |= ((((uint)nDstReg) << 17));
                        nExcutionOne |= 0x03000000;
                        nExcutionOne |= 9;
                        mvcExcution.Add(nExcutionOne);
                        ClearReg(nRegIndex + 1);
                    }
                    // For source type 6, after any conversion word, the value is copied with an
                    // 0xA0000000 word (flag 0x400) from the old register into a new register pair.
                    // The old register is freed, and 0 is loaded into the register after the new
                    // destination.
                    nDstReg = GetFreeRegIndex(true);
                    nExcutionOne = 0;
                    nExcutionOne = 0xA0000000;
                    nExcutionOne |= (uint)nDstReg << 17;
                    nExcutionOne |= (uint)nRegIndex << 12;
                    nExcutionOne |= 0x02000000;
                    nExcutionOne |= 0x400;
                    mvcExcution.Add(nExcutionOne);
                    ClearReg(nRegIndex);
                    LoadNumberToReg(0, nDstReg + 1, ref mvcExcution);

                    return;
                }
            }
        }

        /// <summary>
        /// Walks the execution codes and, for every variable that an assignment or function
        /// touches, emits init code through StmInitData. It returns true on every path, and code
        /// types other than these three are ignored.
        /// </summary>
        public bool InitDataArea(ExcuteCodeS mExcuteCodeS, ref List<UInt32> mvcExcution)
        {
            int nCodes = mExcuteCodeS.m_vcExcuteCodes.Count();
            uint dwID = 0;
            uint dwSrcID1 = 0;
            uint dwSrcID2 = 0;
            for (int i = 0; i < nCodes; i++)
            {
                if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_BinaryAssign)
                {
                    dwID = mExcuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.
                        dwDstVarID;
                    dwSrcID1 = mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID;
                    dwSrcID2 = mExcuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo
                        .dwSrcVar2ID;
                    // Only the top byte of each ID is compared. IDs whose top byte is 0x04, 0x05
                    // or 0x0B are skipped, and all other variables are initialised.
                    dwID &= 0xFF000000;
                    dwSrcID1 &= 0xFF000000;
                    dwSrcID2 &= 0xFF000000;
                    if (0x05000000 != dwID &&
                        0x0B000000 != dwID && 
                        0x04000000 != dwID)
                    {
                        // The value stored is the 1-based index of the code. For example, the
                        // third code stores 3, so a variable used by several codes is written once
                        // per use, each time with that code's index.
                        StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hAssignDemo.dwDstVarID, (i + 1), ref mvcExcution);
                    }
                    if (0x05000000 != dwSrcID1 &&
                        0x0B000000 != dwSrcID1 &&
                        0x04000000 != dwSrcID1)
                    {
                        StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hAssignDemo.dwSrcVar1ID, (i + 1), ref mvcExcution);
                    }
                    if (0x05000000 != dwSrcID2 &&
                        0x0B000000 != dwSrcID2 &&
                        0x04000000 != dwSrcID2)
                    {
                        StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hAssignDemo.dwSrcVar2ID, (i + 1), ref mvcExcution);
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_Assign)
                {
                    dwID = mExcuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.
                        dwDstVarID;
                    dwSrcID1 = mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID;
                    dwID &= 0xFF000000;
                    dwSrcID1 &= 0xFF000000;
                    if (0x05000000 != dwID &&
                        0x0B000000 != dwID &&
                        0x04000000 != dwID)
                    {
                        StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hAssignDemo.dwDstVarID, (i + 1), ref mvcExcution);
                    }
                    if (0x05000000 != dwSrcID1 &&
                        0x0B000000 != dwSrcID1 &&
                        0x04000000 != dwSrcID1)
                    {
                        StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hAssignDemo.dwSrcVar1ID, (i + 1), ref mvcExcution);
                    }

                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_Function)
                {
                    dwID = mExcuteCodeS.m_vcExcuteCodes[i].m_hFunDemo.
                        dwDstVarID;
                    dwID &= 0xFF000000;
                    if (0x05000000 != dwID &&
                        0x0B000000 != dwID &&
                        0x04000000 != dwID)
                    {
                        StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hFunDemo.dwDstVarID, (i + 1), ref mvcExcution);
                    }
                    // For functions, the loop runs over dwParamCounts entries of m_vcFuncParam,
                    // not over the length of the list.
                    for (int j = 0; j < mExcuteCodeS.m_vcExcuteCodes[i].m_hFunDemo.dwParamCounts; j++)
                    {
                        dwSrcID1 = mExcuteCodeS.m_vcExcuteCodes[i].m_hFunDemo
                            .mFunParam.m_vcFuncParam[j];
                        dwSrcID1 &= 0xFF000000;
                        if (0x05000000 != dwSrcID1 &&
                        0x0B000000 != dwSrcID1 &&
                        0x04000000 != dwSrcID1)
                        {
                            StmInitData(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hFunDemo.mFunParam.m_vcFuncParam[j], (i + 1), ref mvcExcution);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Emits a load of nValue, an optional conversion, and then a store of the register to the
        /// variable's data address. The store word chooses register X or Y and marks that register
        /// as no longer holding any address.
        /// </summary>
        public void StmInitData(uint dwID, int nValue, ref List<UInt32> mvcExcution)
        {
            uint nExcution = 0;
            uint nAddrID = dwID;
            // The byte address is the low 20 bits of the ID times 4, the same rule GetIDAddr uses.
            nAddrID &= 0xFFFFF;
            nAddrID *= sizeof(uint);
            int nType = getVarTypeByID(dwID);
            uint nAssignmentType = dwID;
            // Bits 20 to 23 of the ID select the value kind, and from that the width placed in the
            // load and store words.
            nAssignmentType = (nAssignmentType & 0x00F00000) >> 20;
            nExcution = 0xA0000000;
            switch (nAssignmentType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 7:
                    {
                        nExcution |= 0x02000000;
                        if (nType == 0)
                        {
                            nExcution |= (26u << 17);
                        }
                    }
                    break;
                case 6:
                case 8:
                    {
                        nExcution |= 0x03000000;
                        if (nType == 0)
                        {
                            nExcution |= (26u << 17);
                        }
                    }
                    break;
            }
            // nValue is ORed into the low bits unchecked. Worked example: ID 0x00300010 with nType
            // 0 gives kind 3 and address 0x40, so the words are 0xA2340000 | nValue and then
            // 0xD0000040.
            nExcution |= ((uint)nValue);
            mvcExcution.Add(nExcution);

            // Kinds 7 and 8 add one more word of opcode 0x94000000 with register 26 as both source
            // and destination and flag 0x400. Kind 8 also sets selector 3.
            if (nAssignmentType == 7)
            {
                nExcution = 0;
                nExcution = 0x94000000;
                nExcution |= 0x02000000;
                nExcution |= (26u << 17);
                nExcution |= (26u << 12);
                nExcution |= 0x400;
                mvcExcution.Add(nExcution);
            }
            else  if (nAssignmentType == 8)
            {
                nExcution = 0;
                nExcution = 0x94000000;
                nExcution |= 0x02000000;
                nExcution |= (26u << 17);
                nExcution |= (26u << 12);
                nExcution |= 0x400;
                nExcution |= 3;
                mvcExcution.Add(nExcution);
            }

            // Register index 26 pairs with dwRegx and index 27 with dwRegy. Kinds 6 and 8 release
            // both registers. When no case matches, for example kind 5, or kind 0 with an nType
            // other than 0 or 1, the store word holds only the address.
            nExcution = 0;
            switch (nAssignmentType)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 7:
                    {
                        if (nType == 0)   //数据地址在RegX中
                        {
                            nExcution = 0xD0000000;
                            //第一步清空RegX
                            dwRegx = 0;
                            iRegAddr[26] = -1;
                        }
                        else if (nType == 1)//数据地址在RegY中
                        {
                            nExcution = 0xD4000000;
                            //第一步清空RegY
                            dwRegy = 0;
                            iRegAddr[27] = -1;
                        }
                    }
                    break;
                case 6:
                case 8:
                    {
                        nExcution = 0xD0000000;
                        dwRegx = 0;
                        dwRegy = 0;
                        iRegAddr[26] = -1;
                        iRegAddr[27] = -1;
                    }
                    break;
            }
            nExcution |= nAddrID;
            mvcExcution.Add(nExcution);
        }

        /// <summary>
        /// Reports whether dwVarID is read as a source by any code from nIndex to the end.
        /// Destinations do not count, and an index outside the list gives false.
        /// </summary>
        public bool bNeedUseLater(ExcuteCodeS mExcuteCodeS, int nIndex, uint dwVarID)
        {
            int nCodes = mExcuteCodeS.m_vcExcuteCodes.Count();
            bool bSuccess = false;
            if (nIndex >= nCodes || nIndex < 0)
            {
                return false;
            }
            // The scan does not stop at the first match, so the cost is always the rest of the
            // list.
            for (int i = nIndex; i < nCodes; i++)
            {
                if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_BinaryAssign)
                {
                    if (dwVarID == mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID
                        || dwVarID == mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hAssignDemo.dwSrcVar2ID)
                    {
                        bSuccess = true;
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_Assign)
                {
                    if (dwVarID == mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID)
                    {
                        bSuccess = true;
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_OneAssign)
                {
                    if (dwVarID == mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID)
                    {
                        bSuccess = true;
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_Function)
                {
                    for (int j = 0; j < mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hFunDemo.dwParamCounts; j++)
                    {
                        if (mExcuteCodeS.m_vcExcuteCodes[i].m_hFunDemo
                            .mFunParam.m_vcFuncParam[j] == dwVarID)
                        {
                            bSuccess = true;
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Worked example: ID 0x0A000005 keeps the low 20 bits, 5, and multiplies by 4 to give byte
        /// address 20. The top 12 bits have no effect.
        /// </summary>
        public uint GetIDAddr(uint dwVarID)
        {
            return (uint)((dwVarID & 0xFFFFF) * 4);
        }

        /// <summary>
        /// Reports whether any variable, destination or source, used by a code from nIndex onward
        /// has a byte address within 0x1FF of dwAddr. An index outside the list gives false.
        /// </summary>
        public bool bAddrUseLater(ExcuteCodeS mExcuteCodeS, int nIndex, uint dwAddr)
        {
            int nCodes = mExcuteCodeS.m_vcExcuteCodes.Count();
            bool bSuccess = false;
            if (nIndex >= nCodes || nIndex < 0)
            {
                return false;
            }
            int nOffset1 = 0;
            int nOffset2 = 0;
            int nOffset3 = 0;
            for (int i = nIndex; i < nCodes; i++)
            {
                if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_BinaryAssign)
                {
                    uint nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwDstVarID);
                    // The unsigned difference is cast to int, so an address below dwAddr gives a
                    // negative offset. The addresses fit in 22 bits, so this cast keeps the sign
                    // correct.
                    nOffset1 = (int)(nAddr1 - dwAddr);
                    nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID);
                    nOffset2 = (int)(nAddr1 - dwAddr);
                    nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar2ID);
                    nOffset3 = (int)(nAddr1 - dwAddr);
                    // The bound 0x1FF is the largest magnitude that the 9-bit offset field decoded
                    // in DecodeInstructions can hold. For example, dwAddr 0x100 and an address of
                    // 0x2F0 give 0x1F0, which counts as a use.
                    if (System.Math.Abs(nOffset1) <= 0x1FF ||
                        System.Math.Abs(nOffset2)<=0x1FF ||
                        System.Math.Abs(nOffset3)<=0x1FF)
                    {
                        bSuccess = true; 
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_Assign)
                {
                    uint nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwDstVarID);
                    nOffset1 = (int)(nAddr1 - dwAddr);
                    nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID);
                    nOffset2 = (int)(nAddr1 - dwAddr);
                    if (System.Math.Abs(nOffset1) <= 0x1FF ||
                        System.Math.Abs(nOffset2) <= 0x1FF)
                    {
                        bSuccess = true;
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_OneAssign)
                {
                    uint nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwDstVarID);
                    nOffset1 = (int)(nAddr1 - dwAddr);
                    nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hAssignDemo.dwSrcVar1ID);
                    nOffset2 = (int)(nAddr1 - dwAddr);
                    if (System.Math.Abs(nOffset1) <= 0x1FF ||
                        System.Math.Abs(nOffset2) <= 0x1FF)
                    {
                        bSuccess = true;
                    }
                }
                else if (mExcuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType ==
                    EnumExcuteCodeType.eExcu_Function)
                {
                    uint nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hFunDemo.dwDstVarID);
                    nOffset1 = (int)(nAddr1 - dwAddr);
                    if (System.Math.Abs(nOffset1) <= 0x1FF)
                    {
                        bSuccess = true;
                    }
                    for (int j = 0; j < mExcuteCodeS.m_vcExcuteCodes[i]
                        .m_hFunDemo.dwParamCounts; j++)
                    {
                        nAddr1 = GetIDAddr(mExcuteCodeS.m_vcExcuteCodes[i]
                            .m_hFunDemo.mFunParam.m_vcFuncParam[j]);
                        nOffset1 = (int)(nAddr1 - dwAddr);
                        if (System.Math.Abs(nOffset1) <= 0x1FF)
                        {
                            bSuccess = true;
                        }
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Writes the words in mvcInstruction to the log as text. Each word is logged once in hex
        /// and once decoded. nType 1 labels the run as read and 0 as write, and any other value
        /// gives an empty header line.
        /// </summary>
        public void DecodeInstructions(List<UInt32> mvcInstruction,int nType)
        {
            string strWriteMessage = "";
            if (nType == 1)
            {
                strWriteMessage = "Read - Start- Decode";
            }
            else if (nType == 0)
            {
                strWriteMessage = "Write - Start- Decode";
            }
            WriteMessage(strWriteMessage);
            uint dw1stData = 0;
            uint dw2ndData = 0;
            uint dw3rdLable = 0;
            uint dw4thData = 0;
            uint dw6thData = 0;
            uint dw7thData = 0;
            uint dw8tPos = 0;
            uint dw9tIilii = 0;
            uint dw10tNoffset = 0;
            uint dw11thType = 0;
            uint dw13thSvalue = 0;

            DecodeInstructions aDecodeInstructions = new DecodeInstructions();
            int nSteps = mvcInstruction.Count();
            for (int i = 0; i < nSteps; i++)
            {
                string strDecodeInstruction = "";
                // Each word is copied into every field variable, and each copy is then masked or
                // shifted down to one field.
                dw8tPos = mvcInstruction[i];
                WriteMessage(dw8tPos.ToString("x8"));
                dw1stData = dw8tPos;
                dw2ndData = dw8tPos;
                dw3rdLable = dw8tPos;
                dw4thData = dw8tPos;
                dw6thData = dw8tPos;
                dw7thData = dw8tPos;
                dw9tIilii = dw8tPos;
                dw10tNoffset = dw8tPos;
                dw11thType = dw8tPos;
                dw13thSvalue = dw8tPos;

                // Field layout: bits 0 to 8 hold the value, bit 9 its sign, bits 10 and 11 the
                // operand mode, bits 12 to 16 and 17 to 21 the registers, bits 24 and 25 the
                // width, bits 26 to 28 the sub-mode, and bits 29 to 31 the class.
                dw3rdLable &= 0x1FF;
                dw7thData &= 0x3FFFFFF;
                dw10tNoffset &= 0x200;
                dw6thData &= 0x1FFFFFF;

                // Worked example: 0x96063000 decodes to class 4, width 2 ("i"), registers 3 and 3,
                // mode 0 and value 0, which prints as immediate 0.
                dw1stData = (uint)(dw1stData & 0x3E0000) >> 17;
                dw2ndData = (uint)(dw2ndData & 0x1F000) >> 12;
                dw11thType = (uint)(dw11thType & 0x3000000) >> 24;
                dw9tIilii = (uint)(dw9tIilii & 0xE0000000) >> 29;
                dw4thData = (uint)(dw4thData & 0xC00) >> 10;
                dw13thSvalue = (uint)(dw13thSvalue & 0x1C000000) >> 26;

               
                strDecodeInstruction = aDecodeInstructions
                                .getInstType(dw8tPos);
                // Classes 0 to 5 print a width letter and the register operands. Mode 2 or 3 is a
                // memory operand with an offset, mode 1 a shift and mode 0 an immediate.
                if (dw9tIilii <= 5)
                {
                    if (dw11thType == 0)
                    {
                        strDecodeInstruction += "b";
                    }
                    else if (dw11thType == 1)
                    {
                        strDecodeInstruction += "w";
                    }
                    else if (dw11thType == 2)
                    {
                        strDecodeInstruction += "i";
                    }
                    else if (dw11thType == 3)
                    {
                        strDecodeInstruction += "d";
                    }
                    strDecodeInstruction += " ";
                    strDecodeInstruction += aDecodeInstructions.getReg(dw1stData);
                    strDecodeInstruction += " ";
                    if (dw4thData == 2 || dw4thData == 3)
                    {
                        strDecodeInstruction += "[";
                        strDecodeInstruction += aDecodeInstructions.getReg(dw2ndData);
                        strDecodeInstruction += "]";
                        strDecodeInstruction += "  offset  ";
                        // When bit 9 is set, the offset is passed through ResverdByBit with width
                        // 9, incremented, and printed after a minus sign.
                        if (dw10tNoffset > 0)
                        {
                            strDecodeInstruction += "-";
                            dw3rdLable = ResverdByBit(dw3rdLable, 9);
                            dw3rdLable++;
                        }
                        strDecodeInstruction += dw3rdLable.ToString();
                    }
                    else if (dw4thData == 1)
                    {
                        strDecodeInstruction += aDecodeInstructions.getReg(dw2ndData);
                        strDecodeInstruction += " shift ";
                        strDecodeInstruction += dw3rdLable.ToString();
                    }
                    else if (dw4thData == 0)
                    {
                        strDecodeInstruction += aDecodeInstructions.getReg(dw2ndData);
                        strDecodeInstruction += " immed ";
                        strDecodeInstruction += dw3rdLable.ToString();
                    }
                }
                else if (dw9tIilii == 6)
                {
                    // Class 6 prints a 26-bit value. Sub-modes 0 to 5 choose the IAx or IAy form
                    // with or without brackets, and sub-modes 6 and 7 are handed to ParseSTMLLDML.
                    strDecodeInstruction += " ";
                    if (dw13thSvalue == 0)
                    {
                        strDecodeInstruction += " IAx ";
                        strDecodeInstruction += dw7thData.ToString();
                    }
                    else if (dw13thSvalue == 1)
                    {
                        strDecodeInstruction += " IAy ";
                        strDecodeInstruction += dw7thData.ToString();
                    }
                    else if (dw13thSvalue == 2)
                    {
                        strDecodeInstruction += " IAx [";
                        strDecodeInstruction += dw7thData.ToString();
                        strDecodeInstruction += "]";
                    }
                    else if (dw13thSvalue == 3)
                    {
                        strDecodeInstruction += " IAy [";
                        strDecodeInstruction += dw7thData.ToString();
                        strDecodeInstruction += "]";
                    }
                    else if (dw13thSvalue == 4)
                    {
                        strDecodeInstruction += " [";
                        strDecodeInstruction += dw7thData.ToString();
                        strDecodeInstruction += "]";
                        strDecodeInstruction += " IAx ";
                    }
                    else if (dw13thSvalue == 5)
                    {
                        strDecodeInstruction += " [";
                        strDecodeInstruction += dw7thData.ToString();
                        strDecodeInstruction += "]";
                        strDecodeInstruction += " IAy ";
                    }
                    else if (dw13thSvalue == 6)
                    {
                         strDecodeInstruction += aDecodeInstructions.ParseSTMLLDML(dw7thData);
                    }
                    else if (dw13thSvalue == 7)
                    {
                        strDecodeInstruction += aDecodeInstructions.ParseSTMLLDML(dw7thData);
                    }
                }
                else if (dw9tIilii == 7)
                {
                    strDecodeInstruction += " ";
                    // Class 7 prints the 26-bit value directly for sub-modes 0 and 1. Otherwise
                    // the value is read as 25 bits, with bit 25 as its sign.
                    if (dw13thSvalue == 0 || dw13thSvalue == 1)
                    {
                        strDecodeInstruction += dw7thData.ToString();
                    }
                    else if (dw7thData != dw6thData)
                    {
                        // The 26-bit and 25-bit values differ only when bit 25 is set, so this
                        // branch handles negative values in the same way as the 9-bit case.
                        strDecodeInstruction += "-";
                        dw3rdLable = ResverdByBit(dw6thData, 25);
                        dw3rdLable++;
                        strDecodeInstruction += dw3rdLable.ToString();
                    }
                    else
                    {
                        strDecodeInstruction += dw6thData.ToString();
                    }
                }
                WriteMessage(strDecodeInstruction);
            }
            strWriteMessage = "End- Decode";
            WriteMessage(strWriteMessage);
        }

        /// <summary>
        /// Frees one register by clearing its bit in dwRegStatus and setting its address slot to
        /// -1. Indices outside 0 to 27 are ignored.
        /// </summary>
        public void ClearReg(int nIndex)
        {
            if (nIndex >= 0 && nIndex < 28)
            {
                uint tmp = 0;
                tmp = (uint) (1 << nIndex);
                tmp = ~tmp;
                dwRegStatus &= tmp;
                iRegAddr[nIndex] = -1;
            }
        }

        /// <summary>
        /// Appends the bare 0xAC000000 word with all low bits 0.
        /// </summary>
        public void SetSwiCode(ref List<UInt32> mvcExcution)
        {
            uint nExcution = 0;
            nExcution = 0xAC000000;
            mvcExcution.Add(nExcution);
        }

        /// <summary>
        /// Appends an 0xAC000000 word whose low bits are 1 for function IDs 0x0A000002 and
        /// 0x0A000003, 4 for 0x0A00001B, and 0 for any other ID.
        /// </summary>
        public void SetFunSwi(uint dwFunID, ref List<UInt32> mvcExcution)
        {
            uint nExcution = 0;
            nExcution = 0xAC000000;
            if (dwFunID == 0x0A000002 || dwFunID == 0x0A000003)
            {
                nExcution |= 1;
            }
            else if (dwFunID == 0x0A00001B)
            {
                nExcution |= 4;
            }

            mvcExcution.Add(nExcution);
        }

        /// <summary>
        /// Finds a free single register, or a free register pair when bDouble is set, and puts it
        /// in nDstReg. If none is free, it calls SetFreeReg with a count of 1 or 2, passing the
        /// instruction list, and tries once more.
        /// </summary>
        public bool GetReg(bool bDouble, ref int nDstReg, ref List<UInt32> mvcExcution)
        {
            if (bDouble)
            {
                nDstReg = GetFreeRegIndex(true);
            }
            else
            {
                nDstReg = GetFreeRegIndex(false);
            }
            if (nDstReg < 0)
            {
                if (bDouble)
                {
                    SetFreeReg(2, ref mvcExcution);
                    nDstReg = GetFreeRegIndex(true);
                }
                else
                {
                    SetFreeReg(1, ref mvcExcution);
                    nDstReg = GetFreeRegIndex(false);
                }

                // If the retry also fails, the list so far is logged as a write decode, a
                // localized error is shown, and false is returned with nDstReg still negative.
                if (nDstReg < 0)
                {
                    DecodeInstructions(mvcExcution, 0);
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionRegSetFailed));
                    return false;
                }
            }
            return true;
        }
    }
}
