/*
 * Turns a step's execution codes into a stream of 32-bit instruction words and appends them to a
 * binary writer. WriteExcutionsToInsts and WriteExcutionsListToInsts put two save words before the
 * generated body and two matching restore words after it. They then write every word, check the
 * byte count, return the block's byte offset taken from mainForm.m_dwGlbalID, and advance that
 * counter. WriteExcutionCodeSToInst does the translation: it walks assignments and function calls
 * while varIDRefRegs records which register holds which variable and whether that register still
 * has to be stored back. Both writers clear registers 0–27 after each block, so the next block
 * starts with none in use, and the remaining methods emit fixed word sequences for type dispatch,
 * stack pushes and pops, parameter loading and calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Emits nine compare-and-jump blocks through CmpValueType, then the target blocks that act
        /// on nDstReg and nAddressReg. The jump distances passed to CmpValueType and the jumpr
        /// offsets below are fixed constants. They stay correct only while the number of words
        /// emitted in between does not change, including whatever CastWitdth emits.
        /// </summary>
        public void DoDataTypeCmpInst(int nSupportReg, int nDataReg, int nAddressReg, int nDstReg, ref List<uint> mvcExcution)
        {

            // The compare values step by 0x00100000, which puts 0 through 8 into bits 20–23. That
            // is the same field WriteExcutionCodeSToInst reads from a variable ID as its type
            // code, so 0x00300000 carries type code 3. The second argument is a distance in words,
            // which CmpValueType turns into bytes.
            CmpValueType(0x00000000, 32, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00100000, 31, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00200000, 24, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00300000, 27, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00400000, 16, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00500000, 12, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00600000, 21, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00700000, 21, nSupportReg, nDataReg, ref mvcExcution);
            CmpValueType(0x00800000, 10, nSupportReg, nDataReg, ref mvcExcution);

            uint dwInst = 0;
            //final
            dwInst = 0xA4000000;
            // Every target word here puts nDstReg at bit 17 and nAddressReg at bit 12 and sets bit
            // 11. The 5-bit gap means an index of 32 or more at bit 12 would reach into the bit-17
            // field. The target words differ only in the bits set at 24–25: 1<<25, 1<<24 or 3<<24.
            dwInst |= (0x1 << 25);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nAddressReg << 12);
            dwInst |= (1 << 11);
            mvcExcution.Add(dwInst);

            ////halstore
            CastWitdth(ref nDstReg, 7, 4, ref mvcExcution);

            ////jumpr 3c
            dwInst = 0xE8000000;
            // Same unconditional jump word that JumpR builds for a positive length. The jumpr
            // distances shrink down the method (0x3C, 0x2C, 0x20, 0x14, 0x4) as fewer target words
            // remain below each one.
            dwInst |= 0x3C;
            mvcExcution.Add(dwInst);


            dwInst = 0xA4000000;
            dwInst |= (1 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nAddressReg << 12);
            dwInst |= (1 << 11);
            mvcExcution.Add(dwInst);

            //movremove
            dwInst = 0x94000000;
            // Both words of this pair use nDstReg in the bit-17 and bit-12 fields and set bit 24.
            // They differ only in the low immediate, 0xb then 0x0.
            dwInst |= (1 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nDstReg << 12);
            dwInst |= (uint)(0xb);
            mvcExcution.Add(dwInst);


            dwInst = 0x94000000;
            dwInst |= (1 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nDstReg << 12);
            dwInst |= (uint)(0x0);
            mvcExcution.Add(dwInst);

            //jumpr 2c
            dwInst = 0xE8000000;
            dwInst |= 0x2C;
            mvcExcution.Add(dwInst);

            dwInst = 0xA4000000;
            dwInst |= (1 << 25);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nAddressReg << 12);
            dwInst |= (1 << 11);
            mvcExcution.Add(dwInst);


            //mov
            dwInst = 0x94000000;
            // Same register-to-itself form as the pair above, but with bit 25 set instead of bit
            // 24 and an immediate of 0.
            dwInst |= (1 << 25);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nDstReg << 12);
            dwInst |= (uint)(0x0);
            mvcExcution.Add(dwInst);

            //jumpr 20
            dwInst = 0xE8000000;
            dwInst |= 0x20;
            mvcExcution.Add(dwInst);

            //sthw
            dwInst = 0xA4000000;
            dwInst |= (0x3 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nAddressReg << 12);
            dwInst |= (1 << 11);
            mvcExcution.Add(dwInst);

            //halstore
            CastWitdth(ref nDstReg, 7, 8, ref mvcExcution);

            // CastWitdth above takes nDstReg by ref and converts between codes 7 and 8, whereas
            // the first block used codes 7 and 4. Every word after it therefore uses whatever
            // register it leaves in nDstReg.
            dwInst = 0xE8000000;
            dwInst |= 0x14;
            mvcExcution.Add(dwInst);

            //sthw
            dwInst = 0xA4000000;
            dwInst |= (0x3 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nAddressReg << 12);
            dwInst |= (1 << 11);
            mvcExcution.Add(dwInst);

            //mov
            dwInst = 0x94000000;
            // A register-to-itself pair with 3<<24 in the upper field, and immediates 6 then 8.
            dwInst |= (0x3 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nDstReg << 12);
            dwInst |= (uint)(0x6);
            mvcExcution.Add(dwInst);

            dwInst = 0x94000000;
            dwInst |= (0x3 << 24);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nDstReg << 12);
            dwInst |= (uint)(0x8);
            mvcExcution.Add(dwInst);

            //jumpr 4
            dwInst = 0xE8000000;
            dwInst |= 0x4;
            mvcExcution.Add(dwInst);

            //stb
            dwInst = 0xA4000000;
            // The last target block ends without a jumpr, so execution continues with whatever
            // words the caller appends next.
            dwInst |= (1 << 25);
            dwInst |= (uint)(nDstReg << 17);
            dwInst |= (uint)(nAddressReg << 12);
            dwInst |= (1 << 11);
            mvcExcution.Add(dwInst);
        }

        /// <summary>
        /// Emits exactly four words: an immediate word carrying dwValue, an "and type" word, a
        /// movi, and a conditional jump whose distance is nJumpSize words.
        /// </summary>
        public void CmpValueType(uint dwValue, int nJumpSize, int nSupportReg, int nDataReg, ref List<uint> mvcExcution)
        {
            uint dwInst = 0;
            // Only the low 24 bits fit beside the 0xC0 opcode, so a larger value loses its top
            // byte; for example, 0x05300000 becomes 0x00300000.
            dwValue &= 0xffffff;
            dwInst = 0xC0000000;
            dwInst |= dwValue;
            mvcExcution.Add(dwInst);

            dwInst = 0x00000000;
            //and type
            dwInst = 0xA0000000;
            // Register 0x1b goes in the bit-17 field and nDataReg in the bit-12 field. The movi
            // that follows pairs 0x1a with 0x1b, so every call names the same two registers.
            dwInst |= (0x1b << 17);
            dwInst |= (uint)(nDataReg << 12);
            dwInst |= (uint)(1 << 25);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            //movi
            dwInst = 0x10000000;
            dwInst |= (1 << 25);
            dwInst |= (0x1a << 17);
            dwInst |= (0x1b << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            // Converts words to bytes. A count of 32 becomes 128 (0x80), giving the word
            // 0xEC000080; the count must stay small enough not to reach the opcode bits.
            nJumpSize *= 4;
            //jumpe or jumpneq
            dwInst = 0xEC000000;
            dwInst |= (uint)nJumpSize;
            mvcExcution.Add(dwInst);
        }
        /// <summary>
        /// Chooses the code path by dwFunNameID. IDs 0x0A000001, 0x0A000002/0x0A000003 and
        /// 0x0A000006 go to their own emitters, and any other ID becomes a generic call. nLoopIndex
        /// is i + 1 from WriteExcutionCodeSToInst, the index of the following execution code, and
        /// is passed on unchanged.
        /// </summary>
        private void CallFunction(ExcuteCodeS mExcuteCodeS, int nLoopIndex, FunctionDemo m_hFunDemo, ref List<uint> mvcExcution)
        {
            if (m_hFunDemo.dwFunNameID == 0x0A000001)
            {
                IFFuction(mExcuteCodeS, nLoopIndex, m_hFunDemo, ref mvcExcution);
            }
            else if(m_hFunDemo.dwFunNameID == 0x0A000002 || m_hFunDemo.dwFunNameID == 0x0A000003)
            {
                MaxMinFuction(mExcuteCodeS, nLoopIndex, m_hFunDemo, ref mvcExcution);
            }
            else if (m_hFunDemo.dwFunNameID == 0x0A000006)
            {
                PtrFuction(mExcuteCodeS, nLoopIndex, m_hFunDemo, ref mvcExcution);
            }
            else
            {
                // Generic path: parameter i is loaded into register i, and the parameters are all
                // placed before SetFunSwi emits the word for the function ID.
                SetFunParam(m_hFunDemo.mFunParam.m_vcFuncParam, (int)m_hFunDemo.dwParamCounts, ref mvcExcution);
                SetFunSwi(m_hFunDemo.dwFunNameID, ref mvcExcution);

                uint dwVarID = m_hFunDemo.dwDstVarID;
                int nRegIndex = -1;
                // The destination is resolved after the call words. An existing mapping's register
                // is reused; otherwise LoadIDToReg fills nRegIndex.
                nRegIndex = varIDRefRegs.GetIDRefRegIndex(dwVarID);
                if (nRegIndex < 0)
                    LoadIDToReg(mExcuteCodeS, nLoopIndex, dwVarID, false, ref nRegIndex, ref mvcExcution);

                uint dwInst = 0;
                //setv
                dwInst = 0xa0000000;
                // setv word: the destination register goes at bit 17 and zero goes in the bit-12
                // field.
                dwInst |= (1 << 25);
                dwInst |= (uint)(nRegIndex << 17);
                dwInst |= (0 << 12);
                dwInst |= (1 << 10);
                mvcExcution.Add(dwInst);
            }
        }
        /// <summary>
        /// Translates one ExcuteCodeS into words appended to mvcExcution and always returns 0. For
        /// each code it finds or loads the source registers, widens mismatched operands and emits
        /// the operation. It then either keeps the result mapped to its destination or stores it at
        /// once, depending on bNeedUseLater. A type code comes from bits 20–23 of the variable ID
        /// unless the variable is already mapped, in which case the mapping's type wins, because a
        /// signed result is recorded as eValue_s32 whatever the ID says.
        /// </summary>
        private uint WriteExcutionCodeSToInst(ExcuteCodeS m_excuteCodeS, ref List<uint> mvcExcution)
        {
            int nReg1 = -1;
            int nReg2 = -1;
            uint dwCmp1 = 0;
            uint dwCmp2 = 0;

            // Register-address and mapping state are reset first, so nothing cached from a
            // previous code list is reused.
            CleariRegAddr();

            varIDRefRegs.m_vcIDRefReg.Clear();

            for (int i = 0; i < m_excuteCodeS.m_vcExcuteCodes.Count(); i++)
            {
                // Codes of any type other than BinaryAssign, Assign and Function emit nothing.
                if (m_excuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType == EnumExcuteCodeType.eExcu_BinaryAssign)
                {
                    uint dwVarID1 = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwSrcVar1ID;
                    uint dwVarID2 = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwSrcVar2ID;
                    uint dwOpt = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwOptID;

                    dwCmp1 = dwVarID1;
                    dwCmp2 = dwVarID2;
                    // Shift binds tighter than &, so this computes (id & 0x00F00000) >> 20; for
                    // example, 0x01300005 gives type code 3.
                    dwCmp1 = (dwCmp1 & 0xF << 20) >> 20;
                    dwCmp2 = (dwCmp2 & 0xF << 20) >> 20;

                    nReg1 = varIDRefRegs.GetIDRefRegIndex(dwVarID1);

                    if (nReg1 < 0)
                    {
                        // For operator 0x07000003 with a first operand whose type code is not 7,
                        // the load passes true as its flag. Operand 2 below is always loaded with
                        // false.
                        if (dwOpt == 0x07000003 && dwCmp1 != 7)
                        {
                            LoadIDToReg(m_excuteCodeS, i + 1, dwVarID1, true, ref nReg1, ref mvcExcution);
                        }
                        else
                        {
                            LoadIDToReg(m_excuteCodeS, i + 1, dwVarID1, false, ref nReg1, ref mvcExcution);
                        }
                    }
                    else//cmp the valuelen, if not , insert module instruction
                    {
                        // The variable is already in a register, so its recorded type replaces the
                        // ID-derived code, truncated to a byte.
                        dwCmp1 = (byte)(varIDRefRegs.GetIDRefValueTypeByID(dwVarID1));
                    }

                    nReg2 = varIDRefRegs.GetIDRefRegIndex(dwVarID2);

                    if (nReg2 < 0)
                    {
                        LoadIDToReg(m_excuteCodeS, i + 1, dwVarID2, false, ref nReg2, ref mvcExcution);
                    }
                    else//cmp the valuelen, if not , insert module instruction
                    {
                        dwCmp2 = (byte)(varIDRefRegs.GetIDRefValueTypeByID(dwVarID2));
                    }

                    // Operand 1's mapping is dropped here, with any pending store emitted. This
                    // uses the variant that keeps its register, because nReg1 is still an operand
                    // and, outside the compare path, receives the result.
                    ReMoveIDRefRegsByIDNoFreeReg(dwVarID1, m_excuteCodeS, i + 1, ref mvcExcution);
                    bool bSigned = false;

                    uint rsValuetype = 0;
                    //post cmp
                    if (dwOpt == 0x07000012)
                    {
                        // The compare result overwrites nReg2, so operand 2's mapping is dropped
                        // first, with any pending store emitted.
                        ReMoveIDRefRegsByIDNoFreeReg(dwVarID2, m_excuteCodeS, i + 1, ref mvcExcution);
                        // Operator 0x07000012 is emitted through GetOptCodeByID as operator
                        // 0x07000004. The result is then treated as living in nReg2 rather than
                        // nReg1.
                        uint dwJustEqual = 0x07000004;
                        // The operand with the smaller type code is cast up to the larger code,
                        // which becomes the result type. For codes 2 and 4, nReg1 is cast from 2
                        // to 4 and rsValuetype is 4. GetOptCodeByID receives the wider operand's
                        // variable ID.
                        if (dwCmp1 != dwCmp2)
                        {
                            if (dwCmp1 < dwCmp2)
                            {
                                CastWitdth(ref nReg1, dwCmp2, dwCmp1, ref mvcExcution);
                                bSigned = GetOptCodeByID(dwJustEqual, dwVarID2, nReg1, nReg2, ref mvcExcution);
                                rsValuetype = dwCmp2;
                            }
                            else
                            {
                                CastWitdth(ref nReg2, dwCmp1, dwCmp2, ref mvcExcution);
                                bSigned = GetOptCodeByID(dwJustEqual, dwVarID1, nReg1, nReg2, ref mvcExcution);
                                rsValuetype = dwCmp1;
                            }
                        }
                        else
                        {
                            rsValuetype = dwCmp1;
                            bSigned = GetOptCodeByID(dwJustEqual, dwVarID1, nReg1, nReg2, ref mvcExcution);
                        }

                        uint dwDstVarID = 0;
                        dwDstVarID = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID;

                        // If the destination is read later, its mapping is created or updated
                        // instead of storing now. A signed result is recorded as eValue_s32
                        // whatever the operand widths.
                        if (bNeedUseLater(m_excuteCodeS, i + 1, dwDstVarID))
                        {
                            VarIDRegID hVarIDRegID = varIDRefRegs.GetVarIDRegIDByID(dwDstVarID);
                            if (hVarIDRegID == null)
                            {
                                VarIDRegID hVarIDRegIDNew = new VarIDRegID(0);

                                hVarIDRegIDNew.dwVarID = dwDstVarID;
                                hVarIDRegIDNew.dwRegID = nReg2;

                                if (bSigned)
                                    hVarIDRegIDNew.btvalType = TagValueType.eValue_s32;
                                else
                                    hVarIDRegIDNew.btvalType = (TagValueType)rsValuetype;

                                hVarIDRegIDNew.bNeedStm = false;

                                // bNeedStm stays false only when the destination ID's top byte is
                                // 0x05, 0x0b, 0x03 or 0x02. Any other top byte schedules a store
                                // for when the mapping is dropped or flushed, whereas 0x0b200010,
                                // for example, gets no store.
                                uint idsrc1 = (uint)(dwDstVarID & 0xff000000);
                                if (idsrc1 != 0x05000000
                                    && idsrc1 != 0x0b000000
                                    && idsrc1 != 0x3000000
                                    && idsrc1 != 0x2000000)
                                    hVarIDRegIDNew.bNeedStm = true;

                                varIDRefRegs.AddIDRefReg(hVarIDRegIDNew);
                            }
                            else
                            {
                                hVarIDRegID.dwRegID = nReg2;
                                if (bSigned)
                                    hVarIDRegID.btvalType = TagValueType.eValue_s32;
                                else
                                    hVarIDRegID.btvalType = (TagValueType)rsValuetype;

                                hVarIDRegID.bNeedStm = false;

                                uint idsrc1 = (uint)(dwDstVarID & 0xff000000);
                                if (idsrc1 != 0x05000000 && idsrc1 != 0x0b000000
                                    && idsrc1 != 0x3000000 && idsrc1 != 0x2000000)
                                    hVarIDRegID.bNeedStm = true;
                            }

                        }
                        else
                        {
                            // If the destination is not read later, any mapping for it is removed
                            // before nReg2 is stored straight to it, so a stale mapping cannot
                            // later be flushed over the stored value.
                            for (int j = 0; j < varIDRefRegs.m_vcIDRefReg.Count; j++)
                            {
                                if (varIDRefRegs.m_vcIDRefReg[j].dwVarID == m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID)
                                {
                                    varIDRefRegs.RemoveAtIDRef(m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID);
                                }
                            }
                            StmRegToVar(true, m_excuteCodeS, i + 1, m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID, nReg2, ref mvcExcution);
                        }

                        // Operand 1's register is then freed. Codes 8 and 6 occupy two consecutive
                        // registers, so nReg1 + 1 is freed with it.
                        ReMoveIDRefRegsByID(dwVarID1, m_excuteCodeS, i + 1, ref mvcExcution);
                        if (dwCmp1 == 8 || dwCmp1 == 6)
                        {
                            ClearReg(nReg1);
                            ClearReg(nReg1 + 1);
                        }
                        else
                            ClearReg(nReg1);

                    }
                    else
                    {
                        // Other operators keep the result in nReg1 and widen operands by the same
                        // larger-code rule.
                        if (dwCmp1 != dwCmp2)
                        {
                            if (dwCmp1 < dwCmp2)
                            {
                                CastWitdth(ref nReg1, dwCmp2, dwCmp1, ref mvcExcution);
                                bSigned = GetOptCodeByID(dwOpt, dwVarID2, nReg1, nReg2, ref mvcExcution);
                                rsValuetype = dwCmp2;
                            }
                            else
                            {
                                CastWitdth(ref nReg2, dwCmp1, dwCmp2, ref mvcExcution);
                                bSigned = GetOptCodeByID(dwOpt, dwVarID1, nReg1, nReg2, ref mvcExcution);
                                rsValuetype = dwCmp1;
                            }
                        }
                        else if (dwOpt == 0x07000003
                            && dwCmp1 != 7
                            && dwCmp1 != 6
                            && dwCmp1 != 8)
                        {
                            // For operator 0x07000003 with equal types other than 6, 7 and 8,
                            // operand 1 is first moved into a fresh register from GetReg(true) and
                            // the old register is freed. nReg1 then names nDivReg, so the result
                            // lands there.
                            int nDivReg = -1;
                            GetReg(true, ref nDivReg, ref mvcExcution);
                            MoveRegTo2Reg(nReg1, nDivReg, ref mvcExcution);
                            ClearReg(nReg1);
                            nReg1 = nDivReg;
                            rsValuetype = dwCmp1;
                            bSigned = GetOptCodeByID(dwOpt, dwVarID1, nReg1, nReg2, ref mvcExcution);
                        }
                        else
                        {
                            rsValuetype = dwCmp1;
                            bSigned = GetOptCodeByID(dwOpt, dwVarID1, nReg1, nReg2, ref mvcExcution);
                        }

                        uint dwDstVarID = 0;
                        dwDstVarID = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID;

                        // Same destination bookkeeping as the compare path, except the mapping
                        // points at nReg1.
                        if (bNeedUseLater(m_excuteCodeS, i + 1, dwDstVarID))
                        {
                            VarIDRegID hVarIDRegID = varIDRefRegs.GetVarIDRegIDByID(dwDstVarID);
                            if (hVarIDRegID == null)
                            {
                                VarIDRegID hVarIDRegIDNew = new VarIDRegID(0);

                                hVarIDRegIDNew.dwVarID = dwDstVarID;
                                hVarIDRegIDNew.dwRegID = nReg1;

                                if (bSigned)
                                    hVarIDRegIDNew.btvalType = TagValueType.eValue_s32;
                                else
                                    hVarIDRegIDNew.btvalType = (TagValueType)rsValuetype;

                                hVarIDRegIDNew.bNeedStm = false;

                                uint idsrc1 = (uint)(dwDstVarID & 0xff000000);
                                if (idsrc1 != 0x05000000
                                    && idsrc1 != 0x0b000000
                                    && idsrc1 != 0x3000000
                                    && idsrc1 != 0x2000000)
                                    hVarIDRegIDNew.bNeedStm = true;

                                varIDRefRegs.AddIDRefReg(hVarIDRegIDNew);
                            }
                            else
                            {
                                hVarIDRegID.dwRegID = nReg1;
                                if (bSigned)
                                    hVarIDRegID.btvalType = TagValueType.eValue_s32;
                                else
                                    hVarIDRegID.btvalType = (TagValueType)rsValuetype;


                                hVarIDRegID.bNeedStm = false;

                                uint idsrc1 = (uint)(dwDstVarID & 0xff000000);
                                if (idsrc1 != 0x05000000 && idsrc1 != 0x0b000000
                                    && idsrc1 != 0x3000000 && idsrc1 != 0x2000000)
                                    hVarIDRegID.bNeedStm = true;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < varIDRefRegs.m_vcIDRefReg.Count; j++)
                            {
                                if (varIDRefRegs.m_vcIDRefReg[j].dwVarID == m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID)
                                {
                                    varIDRefRegs.RemoveAtIDRef(m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID);
                                }
                            }
                            StmRegToVar(true, m_excuteCodeS, i + 1, m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID, nReg1, ref mvcExcution);
                        }

                        // Operand 2 stays in its register only when the types matched, the operand
                        // is read later, and the operator is not 0x07000004 on a type other than
                        // 6, 7 or 8. In every other case its mapping is dropped with any pending
                        // store, and its one or two registers are freed.
                        if (dwCmp1 == dwCmp2)
                        {
                            if (dwOpt == 0x07000004
                                && dwCmp1 != 7
                                && dwCmp1 != 6
                                && dwCmp1 != 8)
                            {
                                ReMoveIDRefRegsByID(dwVarID2, m_excuteCodeS, i + 1, ref mvcExcution);
                                if (dwCmp2 == 8 || dwCmp2 == 6)
                                {
                                    ClearReg(nReg2);
                                    ClearReg(nReg2 + 1);
                                }
                                else
                                    ClearReg(nReg2);
                            }
                            else if (bNeedUseLater(m_excuteCodeS, i + 1, dwVarID2))
                            {
                                // The mapping is kept with bNeedStm false, so dropping it later
                                // emits no store for operand 2.
                                VarIDRegID hVarIDRegID = varIDRefRegs.GetVarIDRegIDByID(dwVarID2);
                                if (hVarIDRegID == null)
                                {
                                    VarIDRegID hVarIDRegIDNew = new VarIDRegID(0);

                                    hVarIDRegIDNew.dwVarID = dwVarID2;
                                    hVarIDRegIDNew.btvalType = (TagValueType)dwCmp2;
                                    hVarIDRegIDNew.dwRegID = nReg2;
                                    hVarIDRegIDNew.bNeedStm = false;

                                    varIDRefRegs.AddIDRefReg(hVarIDRegIDNew);
                                }
                                else
                                {
                                    hVarIDRegID.btvalType = (TagValueType)dwCmp2;
                                    hVarIDRegID.dwRegID = nReg2;
                                }
                            }
                            else
                            {
                                ReMoveIDRefRegsByID(dwVarID2, m_excuteCodeS, i + 1, ref mvcExcution);
                                if (dwCmp2 == 8 || dwCmp2 == 6)
                                {
                                    ClearReg(nReg2);
                                    ClearReg(nReg2 + 1);
                                }
                                else
                                    ClearReg(nReg2);
                            }

                        }
                        else
                        {
                            ReMoveIDRefRegsByID(dwVarID2, m_excuteCodeS, i + 1, ref mvcExcution);
                            if (dwCmp2 == 8 || dwCmp2 == 6)
                            {
                                ClearReg(nReg2);
                                ClearReg(nReg2 + 1);
                            }
                            else
                                ClearReg(nReg2);
                        }
                    }

                }
                else if (m_excuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType == EnumExcuteCodeType.eExcu_Assign)
                {
                    uint dwVarID1 = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwSrcVar1ID;
                    uint dwDstVarID = m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID;

                    // For Assign, dwCmp1 is the destination's type code and dwCmp2 the source's,
                    // and the source is cast to the destination's code. For example, a type-2
                    // source assigned to a type-4 destination casts nReg1 from 2 to 4.
                    dwCmp1 = dwDstVarID;
                    dwCmp2 = dwVarID1;
                    dwCmp1 = (dwCmp1 & 0xF << 20) >> 20;
                    dwCmp2 = (dwCmp2 & 0xF << 20) >> 20;

                    nReg1 = varIDRefRegs.GetIDRefRegIndex(dwVarID1);

                    if (nReg1 < 0)
                    {
                        LoadIDToReg(m_excuteCodeS, i + 1, dwVarID1, false, ref nReg1, ref mvcExcution);
                    }
                    else//cmp the valuelen, if not , insert module instruction
                    {
                        dwCmp2 = (byte)(varIDRefRegs.GetIDRefValueTypeByID(dwVarID1));
                    }

                    // The source's mapping, and any pending store for it, is handled before
                    // CastWitdth changes nReg1, because nReg1 then becomes the destination's
                    // register.
                    ReMoveIDRefRegsByID(dwVarID1, m_excuteCodeS, i + 1, ref mvcExcution);

                    if (dwCmp1 != dwCmp2)
                    {
                        CastWitdth(ref nReg1, dwCmp1, dwCmp2, ref mvcExcution);
                    }

                    // Same destination bookkeeping as binary assignment, but the recorded type is
                    // the destination's own code, not a signed or widened result type.
                    if (bNeedUseLater(m_excuteCodeS, i + 1, dwDstVarID))
                    {
                        VarIDRegID hVarIDRegID = varIDRefRegs.GetVarIDRegIDByID(dwDstVarID);
                        if (hVarIDRegID == null)
                        {
                            VarIDRegID hVarIDRegIDNew = new VarIDRegID(0);

                            hVarIDRegIDNew.dwVarID = dwDstVarID;
                            hVarIDRegIDNew.dwRegID = nReg1;
                            hVarIDRegIDNew.bNeedStm = false;

                            hVarIDRegIDNew.btvalType = (TagValueType)dwCmp1;

                            uint idsrc1 = (uint)(dwDstVarID & 0xff000000);
                            if (idsrc1 != 0x05000000
                                && idsrc1 != 0x0b000000
                                && idsrc1 != 0x3000000
                                && idsrc1 != 0x2000000)
                                hVarIDRegIDNew.bNeedStm = true;

                            varIDRefRegs.AddIDRefReg(hVarIDRegIDNew);
                        }
                        else
                        {
                            hVarIDRegID.dwRegID = nReg1;
                            hVarIDRegID.bNeedStm = false;

                            hVarIDRegID.btvalType = (TagValueType)dwCmp1;

                            uint idsrc1 = (uint)(dwDstVarID & 0xff000000);
                            if (idsrc1 != 0x05000000 && idsrc1 != 0x0b000000
                                && idsrc1 != 0x3000000 && idsrc1 != 0x2000000)
                                hVarIDRegID.bNeedStm = true;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < varIDRefRegs.m_vcIDRefReg.Count; j++)
                        {
                            if (varIDRefRegs.m_vcIDRefReg[j].dwVarID == m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID)
                            {
                                varIDRefRegs.RemoveAtIDRef(m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID);
                            }
                        }
                        StmRegToVar(true, m_excuteCodeS, i + 1, m_excuteCodeS.m_vcExcuteCodes[i].m_hAssignDemo.dwDstVarID, nReg1, ref mvcExcution);

                        // How many registers are freed follows the destination's type code,
                        // dwCmp1.
                        if (dwCmp1 == 8 || dwCmp1 == 6)
                        {
                            ClearReg(nReg1);
                            ClearReg(nReg1 + 1);
                        }
                        else
                            ClearReg(nReg1);

                    }
                }
                else if (m_excuteCodeS.m_vcExcuteCodes[i].btExcuteCodeType == EnumExcuteCodeType.eExcu_Function)
                {
                    // Function codes get i + 1, so lookahead starts at the code after the call.
                    CallFunction(m_excuteCodeS, i + 1, m_excuteCodeS.m_vcExcuteCodes[i].m_hFunDemo, ref mvcExcution);
                }
            }

            // After all codes, every remaining mapping is removed, and those still marked bNeedStm
            // are stored first, with index 0. Walking from the end lets entries be removed while
            // looping.
            for (int i = varIDRefRegs.m_vcIDRefReg.Count - 1; i >= 0; i--)
            {
                if (varIDRefRegs.m_vcIDRefReg[i].bNeedStm)
                {
                    StmRegToVar(false, m_excuteCodeS, 0, varIDRefRegs.m_vcIDRefReg[i].dwVarID, varIDRefRegs.m_vcIDRefReg[i].dwRegID, ref mvcExcution);
                }
                varIDRefRegs.RemoveAtIDRef(varIDRefRegs.m_vcIDRefReg[i].dwVarID);
            }
            return 0;
        }
        /// <summary>
        /// Wraps every ExcuteCodeS in the list in a single save/restore pair and writes the words
        /// to binStreamA1. Returns the block's start as a byte offset, or 0 when the written size
        /// does not match.
        /// </summary>
        private uint WriteExcutionsListToInsts(ExcuteCodeSList m_excuteCodeSList, ref System.IO.BinaryWriter binStreamA1)
        {
            int nCounts = 0;
            uint dwBytes = 0;
            List<uint> vcInsts = new List<uint>();

            // Stream position before writing, used to measure what was actually written.
            long nMarkPos = binStreamA1.BaseStream.Position;


            uint dwPramLow = 0;
            uint dwParamHigh = 0;

            // Setting bits 0–13 gives 0x3FFF. Adding 0x1400000 and 0x1d at bit 17 makes the first
            // save word 0xDD7A3FFF.
            for (int i = 0; i < 14; i++) //  0 - 13  write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x1400000;

            dwParamHigh = 0xdc000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            ////push regI get the store stack point
            dwPramLow = 0;
            dwParamHigh = 0;
            for (int i = 0; i < 14; i++) //  0 - 13  write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x4000;
            dwParamHigh = 0xdc000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            // The second save word uses 0x4000 instead, giving 0xDC3A7FFF. The restore words below
            // repeat these masks with opcode 0xd8000000 in reverse order, 0x4000 first, so the
            // pairs nest.
            vcInsts.Add(dwParamHigh);

            uint dwinst = 0;
            List<uint> vcInsts2 = new List<uint>();
            // vcInsts2 is cleared before each list entry, because WriteExcutionCodeSToInst only
            // appends.
            for (int i = 0; i < m_excuteCodeSList.m_vcExcuteCodeSList.Count(); i++)
            {
                vcInsts2.Clear();
                WriteExcutionCodeSToInst(m_excuteCodeSList.m_vcExcuteCodeSList[i], ref vcInsts2);
                for (int j = 0; j < vcInsts2.Count(); j++)
                {
                    dwinst = vcInsts2[j];
                    vcInsts.Add(dwinst);
                }
            }

            //sldi regr i
            dwPramLow = 0;
            dwParamHigh = 0;
            for (int i = 0; i < 14; i++) //  0 - 13  read save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x4000;

            dwParamHigh = 0xd8000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            //sldi regr i
            dwPramLow = 0;
            dwParamHigh = 0;
            for (int i = 0; i < 14; i++) //  0 - 13  write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x2400000;

            dwParamHigh = 0xd8000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            // All 28 registers are released once the whole block is built, so the allocator starts
            // the next block with none in use.
            for (int i = 0; i < 28; i++)
            {
                ClearReg(i);
            }

            nCounts = vcInsts.Count;

            // BinaryWriter.Write(uint) writes 4 little-endian bytes, which is why dwBytes grows by
            // 4 per word.
            for (int i = 0; i < nCounts; i++)
            {
                binStreamA1.Write(vcInsts[i]);
                dwBytes += 4;
            }

            // On a mismatch, a localized message is shown and 0 is returned without advancing
            // m_dwGlbalID.
            uint dwSize = (uint)(binStreamA1.BaseStream.Position - nMarkPos);
            if (dwSize != dwBytes)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionDataLenNotMatch));
                return 0;
            }

            // m_dwGlbalID is advanced in words, so times 4 it gives this block's start in bytes. A
            // counter of 100 returns 400, and a block of 20 words moves the counter to 120.
            uint dwMarkBegin = (uint)mainForm.m_dwGlbalID * 4;
            uint nSizeTemp = dwSize / 4;
            // The byte size is rounded up to whole words with zero padding; 10 bytes, for example,
            // would become 3 words plus 2 padding bytes.
            if ((dwSize % 4) != 0)
            {
                nSizeTemp++;
                uint nLenRemain = ((nSizeTemp * 4) - dwSize);
                for (int i = 0; i < nLenRemain; i++)
                {
                    binStreamA1.Write((byte)0);
                }
            }
            // The counter is advanced by the rounded word count, so the next block starts right
            // after this one's padding.
            mainForm.m_dwGlbalID += nSizeTemp;

            return dwMarkBegin;
        }

        /// <summary>
        /// Same framing, write and size check as WriteExcutionsListToInsts, but for a single
        /// ExcuteCodeS whose words go straight into vcInsts. Can also log a decoded listing tagged
        /// with nStepID.
        /// </summary>
        private uint WriteExcutionsToInsts(ExcuteCodeS m_excuteCodeS, ref System.IO.BinaryWriter binStreamA1, bool bDecode, int nStepID)
        {
            int nCounts = 0;
            uint dwBytes = 0;
            List<uint> vcInsts = new List<uint>();
            long nMarkPos = binStreamA1.BaseStream.Position;

            uint dwPramLow = 0;
            uint dwParamHigh = 0;
            for (int i = 0; i < 14; i++) // 0 - 13  write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x1400000;
            dwParamHigh = 0xdc000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            //////push regI get the store stack point
            dwPramLow = 0;
            dwParamHigh = 0;
            for (int i = 0; i < 14; i++) //  0 - 13  write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x4000;
            dwParamHigh = 0xdc000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            WriteExcutionCodeSToInst(m_excuteCodeS, ref vcInsts);

            //////sldi regr i
            dwPramLow = 0;
            dwParamHigh = 0;
            for (int i = 0; i < 14; i++) //  0 - 13  read save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x4000;
            dwParamHigh = 0xd8000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            //////sldi regr i
            dwPramLow = 0;
            dwParamHigh = 0;
            for (int i = 0; i < 14; i++) //  0 - 13  write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 0x2400000;

            dwParamHigh = 0xd8000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            vcInsts.Add(dwParamHigh);

            for (int i = 0; i < 28; i++)
            {
                ClearReg(i);
            }

            nCounts = vcInsts.Count;

            for (int i = 0; i < nCounts; i++)
            {
                binStreamA1.Write(vcInsts[i]);
                dwBytes += 4;
            }

            uint dwSize = (uint)(binStreamA1.BaseStream.Position - nMarkPos);
            if (dwSize != dwBytes)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionDataLenNotMatch));
                return 0;
            }

            // The listing is decoded from vcInsts after the stream write, so it includes the save
            // and restore words and appears only when the size check passed.
            if (bDecode)
            {
                string strStepExcution = "";
                strStepExcution = "Step: " + nStepID.ToString();
                strStepExcution += " StepExcution: ";
                WriteMessage(strStepExcution);

                DecodeInstructions(vcInsts, 0);
            }

            // Same offset and padding rule as WriteExcutionsListToInsts.
            uint dwMarkBegin = (uint)mainForm.m_dwGlbalID * 4;
            uint nSizeTemp = dwSize / 4;
            if ((dwSize % 4) != 0)
            {
                nSizeTemp++;
                uint nLenRemain = ((nSizeTemp * 4) - dwSize);
                for (int i = 0; i < nLenRemain; i++)
                {
                    binStreamA1.Write((byte)0);
                }
            }
            mainForm.m_dwGlbalID += nSizeTemp;

            return dwMarkBegin;
        }

        /// <summary>
        /// Drops every mapping for dwVarID, first storing the register back through StmRegToVar
        /// with nLoopIndex when bNeedStm is set.
        /// </summary>
        private void ReMoveIDRefRegsByID(uint dwVarID, ExcuteCodeS mExcuteCodeS, int nLoopIndex, ref List<uint> mvcExcution)
        {
            for (int j = 0; j < varIDRefRegs.m_vcIDRefReg.Count; j++)
            {
                if (varIDRefRegs.m_vcIDRefReg[j].dwVarID == dwVarID)
                {

                    if (varIDRefRegs.m_vcIDRefReg[j].bNeedStm)
                    {
                        StmRegToVar(false, mExcuteCodeS, nLoopIndex, varIDRefRegs.m_vcIDRefReg[j].dwVarID, varIDRefRegs.m_vcIDRefReg[j].dwRegID, ref mvcExcution);
                    }
                    varIDRefRegs.RemoveAtIDRef(dwVarID);
                }
            }
        }

        /// <summary>
        /// Matches ReMoveIDRefRegsByID except that the store goes through StmRegToVarWithNoFreeReg.
        /// Binary assignment uses this for operand 1 while its register is still an operand.
        /// </summary>
        private void ReMoveIDRefRegsByIDNoFreeReg(uint dwVarID, ExcuteCodeS mExcuteCodeS, int nLoopIndex, ref List<uint> mvcExcution)
        {
            for (int j = 0; j < varIDRefRegs.m_vcIDRefReg.Count; j++)
            {
                if (varIDRefRegs.m_vcIDRefReg[j].dwVarID == dwVarID)
                {
                    if (varIDRefRegs.m_vcIDRefReg[j].bNeedStm)
                    {
                        StmRegToVarWithNoFreeReg(false, mExcuteCodeS, nLoopIndex, varIDRefRegs.m_vcIDRefReg[j].dwVarID, varIDRefRegs.m_vcIDRefReg[j].dwRegID, ref mvcExcution);
                    }
                    varIDRefRegs.RemoveAtIDRef(dwVarID);
                }
            }
        }

        /// <summary>
        /// Builds an unconditional relative jump word. A zero or negative nLen yields the bare
        /// 0xE8000000, because a negative value cast to uint (-4 becomes 0xFFFFFFFC) would
        /// overwrite the opcode bits.
        /// </summary>
        private uint JumpR(int nLen)
        {
            uint dwInst = 0;
            dwInst = 0;
            dwInst = 0xE8000000;
            if (nLen > 0)
                dwInst |= (uint)nLen;

            return dwInst;
        }

        /// <summary>
        /// Emits one pop into nRegIndex, with register 0x1d at bit 12 and 0x3 at bit 10; a negative
        /// index emits nothing.
        /// </summary>
        private void PopOne(int nRegIndex, ref List<uint> mvcExcution)
        {
            uint dwInst = 0;
            if (nRegIndex < 0)
                return;
            dwInst = 0xa4000000;
            dwInst |= (1 << 25);
            dwInst |= (uint)(nRegIndex << 17);
            dwInst |= (0x1d << 12);

            dwInst |= (0x3 << 10);
            mvcExcution.Add(dwInst);
        }

        /// <summary>
        /// nCount must not exceed nParam.Length, or the indexing throws. Parameter i is loaded into
        /// register i.
        /// </summary>
        private void SetFunParam(uint[] nParam, int nCount, ref List<uint> mvcExcution)
        {
            for (int i = 0; i < nCount; i++)
            {
                uint dwVarID = nParam[i];
                LoadIDToRegIndex(dwVarID, false, i, ref mvcExcution);
            }
        }

        /// <summary>
        /// Same fields as PopOne on opcode 0xa8000000, so a push and a pop of one register pair up
        /// through register 0x1d.
        /// </summary>
        private void PushOneStack(int nRegIndex, ref List<uint> mvcExcution)
        {
            uint dwInst = 0;
            if (nRegIndex < 0)
                return;
            dwInst = 0xa8000000;
            dwInst |= (1 << 25);
            dwInst |= (uint)(nRegIndex << 17);
            dwInst |= (0x1d << 12);


            dwInst |= (0x3 << 10);
            mvcExcution.Add(dwInst);
        }

        /// <summary>
        /// Like the writers' save words, but bits 0 and 1 stay clear (mask 0x3FFC) and bit 25 is
        /// set, giving 0x2003FFC.
        /// </summary>
        private void PushStack(ref List<uint> mvcExcution)
        {
            uint dwPramLow = 0;
            uint dwParamHigh = 0;
            for (int i = 2; i < 14; i++) //  0 - 13 write save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 1 << 25;
            dwParamHigh = 0xdc000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            mvcExcution.Add(dwParamHigh);
        }

        /// <summary>
        /// Restore counterpart of PushStack, using opcode 0xd8000000 and the same 0x2003FFC mask.
        /// </summary>
        private void PopStack(ref List<uint> mvcExcution)
        {
            uint dwPramLow = 0;
            uint dwParamHigh = 0;
            for (int i = 2; i < 14; i++) //  0 - 13  read save
            {
                dwPramLow |= ((uint)1 << i);
            }
            dwPramLow |= 1 << 25;

            dwParamHigh = 0xd8000000;
            dwParamHigh |= (0x1d << 17);
            dwParamHigh |= dwPramLow;
            mvcExcution.Add(dwParamHigh);
        }

        /// <summary>
        /// Wraps a call between PushStack and PopStack and always returns false. In between,
        /// register 1 is loaded with 100, 101 and 102 and pushed each time, and three PopOne(1)
        /// calls later take them back, so the pushes and pops balance.
        /// </summary>
        private bool CallFun(ref List<uint> mvcExcution)
        {
            bool bRet = false;

            uint dwRegAdd = 0;
            uint dwInst = 0;

            //*pStackR++ = R2;
            PushStack(ref mvcExcution);

            //movi rn,nFunIndex
            dwInst = 0x20000000;
            // Register 0 goes in the bit-17 field and register 1 in the bit-12 field, with bit 10
            // set.
            dwInst |= (1 << 25);
            dwInst |= (0 << 17);
            dwInst |= (1 << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            dwRegAdd = 0x02;
            dwInst = 0;
            //push R0
            dwInst = 0xa0000000;
            dwInst |= (1 << 25);
            dwInst |= (uint)(1 << 17);
            dwInst |= (uint)dwRegAdd;
            mvcExcution.Add(dwInst);

            //store RAddr,Rn
            dwInst = 0;
            dwInst = 0x94000000;
            dwInst |= (1 << 25);
            dwInst |= (uint)(0 << 17);
            dwInst |= (0 << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            //mov Rn,RAddr
            dwInst = 0;
            dwInst = 0x94000000;
            dwInst |= (1 << 25);
            dwInst |= (1 << 17);
            dwInst |= (1 << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            //mov RAddr,Rn
            dwInst = 0;
            dwInst = 0x8c000000;
            dwInst |= (1 << 25);
            dwInst |= (0 << 17);
            dwInst |= (1 << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            // Each register from 2 to 13 gets its own index in both the bit-17 field and the low
            // bits, so register 5 is paired with 5, in the same 0xa0000000 form as the word above.
            for (int i = 2; i < 14; i++)
            {
                dwInst = 0;
                dwRegAdd = (uint)i;
                dwInst = 0xa0000000;
                dwInst |= (1 << 25);
                dwInst |= (uint)(i << 17);
                dwInst |= (uint)dwRegAdd;
                mvcExcution.Add(dwInst);
            }
            //moi R100,i
            for (int i = 0; i < 3; i++)
            {
                dwInst = 0;
                dwRegAdd = (uint)(i + 100);
                dwInst = 0xa0000000;
                dwInst |= (1 << 25);
                dwInst |= (1 << 17);
                dwInst |= (uint)dwRegAdd;
                mvcExcution.Add(dwInst);

                // mov RAddr,R100
                dwInst = 0;
                // This word is exactly what PushOneStack(1) emits.
                dwInst = 0xa8000000;
                dwInst |= (1 << 25);
                dwInst |= (1 << 17);
                dwInst |= (0x1d << 12);
                dwInst |= (0x3 << 10);
                mvcExcution.Add(dwInst);
            }

            //in the diaologsync R1 has backup the excution add,so we got it back
            PopOne(1, ref mvcExcution);

            // These two words run between the first pop and the last two pops.
            dwInst = 0;
            dwInst = 0x94000000;
            dwInst |= (1 << 25);
            dwInst |= (1 << 17);
            dwInst |= (1 << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            dwInst = 0x80000000;
            dwInst |= (1 << 25);
            dwInst |= (uint)(0 << 17);
            dwInst |= (1 << 12);
            dwInst |= (1 << 10);
            mvcExcution.Add(dwInst);

            // Two more pops bring the total to three, matching the three pushes.
            for (int i = 0; i < 2; i++)
            {
                PopOne(1, ref mvcExcution);
            }

            PopStack(ref mvcExcution);

            return bRet;
        }
    }
}
