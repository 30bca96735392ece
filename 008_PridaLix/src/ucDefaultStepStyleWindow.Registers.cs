/*
 * Allocates hardware registers and encodes 32-bit instructions into the caller's list for loading
 * variables into registers, storing them back, and emitting compares and branches. Each variable
 * ID packs three things: the head byte selects the address register (26 for type 0, 27 for type
 * 1), bits 20-23 give a category that picks a single register or a pair and the field at bit 24,
 * and the low 20 bits times 4 give a byte address. dwRegStatus, iRegAddr and dwRegx/dwRegy are
 * shared state: every allocation, address load and store updates them, so instructions must be
 * emitted in the same order the methods run. A load first reuses any register whose cached address
 * lies within 511 bytes and encodes the distance as an offset; otherwise it loads the address into
 * register 26 or 27 first. When no register is free, SetFreeReg writes dirty registers listed in
 * varIDRefRegs back to memory, and a second failure dumps the stream through DecodeInstructions
 * and shows a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        //新的寄存器定义
        //使用Reg6,Reg7作为算术运算第二个操作数写回, 运算不修改第一个操作数其他操作数可能被修改;
        //Reg8～Reg15（16个Reg）操作数都是通用的;
        //Reg16～Reg25（10个Reg）作为查找ID对应的寄存器;
        //Reg26用作X的地址, Reg27用作Y地址,上层用来控制加载地址;
        /// <summary>
        /// Mirrors the address last loaded into register 26. Stores through X reset it to 0.
        /// </summary>
        private uint dwRegx;
        /// <summary>
        /// Mirrors the address last loaded into register 27, the Y address register; it is reset to
        /// 0 whenever a store goes through Y.
        /// </summary>
        private uint dwRegy;

        //0-25位置分别代表寄存器是否被占用
        private uint dwRegStatus;
        /// <summary>
        /// Byte address each register index 0-27 currently holds, or -1 for none; 26 and 27 are the
        /// X and Y address registers. The lookups scan all 28 entries. A new int[] starts at 0, so
        /// an entry that is never set to -1 counts as holding address 0.
        /// </summary>
        public int[] iRegAddr = new int[28];


        /// <summary>
        /// Returns the chosen register through nDstReg, either a freshly allocated one or the
        /// destination of a load. It returns false only when the head-0x05 allocation fails. For
        /// every other ID the load instructions are appended to mvcExcution, and iRegAddr is
        /// updated along the way.
        /// </summary>
        public bool LoadIDToReg(ExcuteCodeS mExcuteCodeS, int nLoopIndex, uint dwID, bool bDouble, ref int nDstReg, ref List<uint> mvcExcution)//选取寄存器索引
        {
            uint dwVarID = dwID;
            uint dwRegxVarID = 0;
            // A caller's bDouble = true is kept. Otherwise the category in bits 20-23 decides: 0-4
            // and 7 keep a single register and every other category asks for a pair. For example,
            // category 6 yields a pair.
            if (bDouble == false)
            {
                dwVarID = dwID;
                dwVarID = (dwVarID & 0x00F00000) >> 20;

                bDouble = false;

                if ((dwVarID <= 4) || (dwVarID == 7))//const var var_Condition, var_TempLib, var_Array
                {
                    bDouble = false;
                }
                else
                {
                    bDouble = true;
                }

            }

            // Converts the ID to a byte address: the low 20 bits times 4. For example, ID
            // 0x03000010 gives 0x10 * 4 = 64.
            dwVarID = dwID;
            dwVarID = dwVarID & 0x000FFFFF;
            dwVarID = dwVarID * 4;
            int nVarType = getVarTypeByID(dwID);
            int nOffset = 0;
            int nSrcRegIndex = -1;

            uint dwVarHead = dwID;
            dwVarHead = dwVarHead & 0xFF000000;
            // Head byte 0x05 only reserves a register (a pair when bDouble) and emits no load. The
            // register stays marked busy in dwRegStatus until someone calls ClearReg.
            if (0x05000000 == dwVarHead)//只是临时申请一个块索引
            {
                if (bDouble == false)
                {
                    nDstReg = GetFreeRegIndex(false);
                }
                else
                {
                    nDstReg = GetFreeRegIndex(true);
                }

                // Allocation failed, so SetFreeReg stores back one or two dirty registers and the
                // allocation is retried once. The freed registers need not form the even-aligned
                // pair that a double request needs, which is why the second result is checked
                // again.
                if (nDstReg < 0)
                {
                    if (bDouble == false)
                    {
                        SetFreeReg(1, ref mvcExcution);
                        nDstReg = GetFreeRegIndex(false);
                    }
                    else
                    {
                        SetFreeReg(2, ref mvcExcution);
                        nDstReg = GetFreeRegIndex(true);
                    }

                    if (nDstReg < 0)
                    {
                        DecodeInstructions(mvcExcution, 0);
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionRegSetFailed));//未能申请到有效寄存器
                        return false;
                    }
                }

                return true;
            }

            // First-fit scan for a register whose cached address lies within 0x1ff (511) bytes of
            // the target. Here uint minus int promotes to long, so a target below the cached base
            // gives a negative difference rather than a wrapped one.
            for (int i = 0; i < 28; i++)//查找是否已经该ID已经O被加r到O一个寄存器了
            {
                if ((iRegAddr[i] >= 0) && (Math.Abs(dwVarID - iRegAddr[i]) < 0x1ff))
                {
                    nSrcRegIndex = i;
                    break;
                }
            }

            // The offset is signed and relative to the found base. For example, a base at 0x100
            // and a target at 0xF8 give -8, which getComplement then encodes into the 10-bit
            // field.
            if (nSrcRegIndex >= 0)
            {
                nOffset = (int)dwVarID - iRegAddr[nSrcRegIndex];
                LoadRegToReg(dwID, nOffset, bDouble, nSrcRegIndex, ref nDstReg, ref mvcExcution);
                return true;
            }
            else if (nVarType == 0)
            {
                // No cached base exists, so the X-register load of the address goes in first.
                // LoadAddrToRReg has already updated dwRegx and iRegAddr[26] to the new address by
                // the time the following check reads them.
                dwRegxVarID = LoadAddrToRReg(dwID);
                mvcExcution.Add(dwRegxVarID);
                if (iRegAddr[26] >= 0)//当dwRegx为有效值时
                {
                    // If bAddrUseLater reports that dwRegx is needed further on, register 26 is
                    // copied into a freshly allocated single register. That register is then
                    // tagged with the address, so later scans find it after register 26 is reused.
                    if (bAddrUseLater(mExcuteCodeS, nLoopIndex, dwRegx))//判断该地址是否O在r
                    {
                        int nDstReg1 = -1;
                        //如果後面要QMdwRegx当前的常量直接MOVE到R寄存器.
                        MoveRegToReg(26, ref nDstReg1, false, ref mvcExcution);
                        if (nDstReg1 >= 0)
                        {
                            iRegAddr[nDstReg1] = (int)dwRegx;
                        }

                    }
                }

                // Offset 0, because register 26 now holds exactly the variable's byte address.
                LoadRegToReg(dwID, 0, bDouble, 26, ref nDstReg, ref mvcExcution);

                return true;
            }
            else if (nVarType == 1)
            {
                // Same sequence as the X path, but it uses register 27 and dwRegy.
                dwRegxVarID = LoadAddrToRReg(dwID);
                mvcExcution.Add(dwRegxVarID);
                if (iRegAddr[27] >= 0)//当dwRegx为有效值时
                {
                    if (bAddrUseLater(mExcuteCodeS, nLoopIndex, dwRegy))//判断该地址是否O在r
                    {
                        int nDstReg1 = -1;
                        //如果後面要QMdwRegx当前的常量直接MOVE到R寄存器.

                        MoveRegToReg(27, ref nDstReg1, false, ref mvcExcution);
                        if (nDstReg1 >= 0)
                        {
                            iRegAddr[nDstReg1] = (int)dwRegy;
                        }
                    }
                }

                LoadRegToReg(dwID, 0, bDouble, 27, ref nDstReg, ref mvcExcution);

                return true;
            }

            // The head byte maps to neither X nor Y (getVarTypeByID returned -1), so nothing is
            // emitted and nDstReg is left unchanged.
            return true;
        }

        /// <summary>
        /// Same lookup as LoadIDToReg, but the destination register is chosen by the caller. No
        /// allocation takes place, no dwRegStatus bits change, and no pair is ever requested. The
        /// load always uses field value 2 at bit 24 (see LoadRegToRegIndex).
        /// </summary>
        public bool LoadIDToRegIndex(uint dwID, bool bDouble, int nDstReg, ref List<uint> mvcExcution)
        {
            uint dwVarID = dwID;
            uint dwRegxVarID = 0;
            dwVarID = dwVarID & 0x000FFFFF;
            dwVarID = dwVarID * 4;
            int nVarType = getVarTypeByID(dwID);
            int nOffset = 0;
            int nSrcRegIndex = -1;
            for (int i = 0; i < 28; i++)//查找是否已经该ID已经O被加r到O一个寄存器了
            {
                if ((iRegAddr[i] >= 0) && (Math.Abs(dwVarID - iRegAddr[i]) < 0x1ff))
                {
                    nSrcRegIndex = i;
                    break;
                }
            }

            if (nSrcRegIndex >= 0)
            {
                nOffset = (int)dwVarID - iRegAddr[nSrcRegIndex];
                LoadRegToRegIndex(dwID, nOffset, nSrcRegIndex, nDstReg, ref mvcExcution);
                return true;
            }
            else if (nVarType == 0)
            {
                dwRegxVarID = LoadAddrToRReg(dwID);
                mvcExcution.Add(dwRegxVarID);
                // After the X address load, register 26 holds the variable's exact address, so the
                // offset is 0.
                LoadRegToRegIndex(dwID, 0, 26, nDstReg, ref mvcExcution);
                return true;
            }
            else if (nVarType == 1)
            {
                dwRegxVarID = LoadAddrToRReg(dwID);
                mvcExcution.Add(dwRegxVarID);
                LoadRegToRegIndex(dwID, 0, 27, nDstReg, ref mvcExcution);
                return true;
            }

            return true;
        }

        /// <summary>
        /// Emits one register-to-register move into a destination the caller already owns. The
        /// opcode is 0xA0000000, field 2 at bit 24, the destination at bit 17, the source at the
        /// NEW_COL_OPTION shift, and the 1024 flag. Negative indices are rejected before anything
        /// is appended.
        /// </summary>
        public bool MoveRegTo2Reg(int nSrcReg, int nDstReg, ref List<uint> mvcExcution)
        {
            if (nSrcReg < 0)
            {
                return false;
            }
            if (nDstReg < 0)
            {
                return false;
            }

            uint dwInstruction = 0;

            dwInstruction = 0xA0000000;

            dwInstruction |= 2 * 0x1000000;
            dwInstruction |= (uint)(nDstReg << 17);
            dwInstruction |= (uint)(nSrcReg << NEW_COL_OPTION);
            dwInstruction |= 1024;//ALU计算 且将结果存储到寄存器中

            mvcExcution.Add(dwInstruction);

            return true;
        }

        /// <summary>
        /// Copies nSrcReg into a newly allocated register (an even-aligned pair when bDouble) and
        /// returns its index through nDstReg. If nothing is free after one SetFreeReg pass, it
        /// reports failure and returns false without emitting the move.
        /// </summary>
        public bool MoveRegToReg(int nSrcReg, ref int nDstReg, bool bDouble, ref List<uint> mvcExcution)
        {
            if (nSrcReg < 0)
            {
                return false;
            }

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

                if (nDstReg < 0)
                {
                    DecodeInstructions(mvcExcution, 0);
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionRegSetFailed));//未能申请到有效寄存器
                    return false;
                }
            }

            {
                uint dwInstruction = 0;

                dwInstruction = 0xA0000000;

                // The field at bit 24 is 3 for a pair move and 2 for a single move. This is the
                // same field the loads set from the variable category.
                if (bDouble)
                {
                    dwInstruction |= 3 * 0x1000000;
                }
                else
                {
                    dwInstruction |= 2 * 0x1000000;
                }

                dwInstruction |= (uint)(nDstReg << 17);
                dwInstruction |= (uint)(nSrcReg << NEW_COL_OPTION);
                dwInstruction |= 1024;//ALU计算 且将结果存储到寄存器中

                mvcExcution.Add(dwInstruction);
            }

            return true;
        }

        //只修改当前值不影响总表
        public void StmReg(uint dwID, int nSrcReg1, ref List<uint> mvcExcution)
        {
            // Writes nSrcReg1 back to the variable's memory and releases the register through
            // ClearReg. Only the X/Y address caches are touched: a store through X or Y discards
            // iRegAddr[26] or iRegAddr[27], because those registers no longer hold a known address
            // afterwards.
            uint dwInstruction = 0;
            uint dwIDEx = dwID;

            int nVarType = getVarTypeByID(dwID);//0表示X,1表示Y！！！！！！！！

            uint dwVarID = dwID;
            dwVarID = (dwVarID & 0x00F00000) >> 20;
            dwIDEx = dwIDEx & 0x000FFFFF;
            dwIDEx = dwIDEx * 4;

            // Categories 0-4 and 7 use a two-instruction form. First comes an 0xA0000000 move
            // carrying the field value 13 at bit 18 and the source register, and then the
            // 0xD0000000 or 0xD4000000 instruction with the byte address.
            if ((dwVarID == 0) || (dwVarID == 1) || (dwVarID == 2) || (dwVarID == 3) || (dwVarID == 4) || (dwVarID == 7))
            {
                dwInstruction = 0xA0000000;

                if ((dwVarID == 0) || (dwVarID == 2) || (dwVarID == 1) || (dwVarID == 4) || (dwVarID == 3) || (dwVarID == 7))
                {
                    dwInstruction |= 2 * 0x1000000;

                    if (nVarType == 0)//用于间接寻址,用作目的地址的还是用x做将源寄存器内容STORE到
                    {
                        dwInstruction |= 13 * 0x40000;
                        dwInstruction |= (uint)(nSrcReg1 << NEW_COL_OPTION);
                    }
                }
                dwInstruction |= 1024;//ALU计算
                mvcExcution.Add(dwInstruction);

                // The source register is released before the store instruction is appended. The
                // emitted code still reads it, so nothing may reallocate it between these two
                // appends.
                ClearReg(nSrcReg1);

                dwInstruction = 0;


                // The 0xD0000000/0xD4000000 form goes through X or Y. The matching cache entry is
                // set to -1 so that later scans cannot reuse a stale base.
                if ((dwVarID == 0) || (dwVarID == 2) || (dwVarID == 1) || (dwVarID == 4) || (dwVarID == 3) || (dwVarID == 7))
                {
                    if (nVarType == 0)
                    {
                        dwInstruction = 0xD0000000;
                        iRegAddr[26] = -1;
                        dwRegx = 0;
                    }
                    else if (nVarType == 1)
                    {
                        dwInstruction = 0xD4000000;
                        iRegAddr[27] = -1;
                        dwRegy = 0;
                    }
                }


                dwInstruction |= dwIDEx;
                mvcExcution.Add(dwInstruction);
            }
            else
            {
                // All other categories (5, 6, 8 and up) use a different sequence. First 0xC0000000
                // plus the byte address (the same opcode LoadAddrToRReg uses for X), then an
                // 0xA8000000 instruction with field 3, the source at bit 17, the field value 13 at
                // bit 13 and the 2048 flag.
                ClearReg(nSrcReg1);

                dwInstruction = 0;

                dwInstruction = 0xC0000000;

                dwInstruction |= dwIDEx;
                mvcExcution.Add(dwInstruction);

                dwInstruction = 0;

                dwInstruction = 0xA8000000;

                dwInstruction |= 3 * 0x1000000;

                dwInstruction |= (uint)(nSrcReg1 << 17);
                dwInstruction |= 13 * 0x2000;
                dwInstruction |= 1024 * 2;

                mvcExcution.Add(dwInstruction);
            }
        }
        //只修改当前值不影响总表，不会释放寄存器
        public void StmRegNoFree(uint dwID, int nSrcReg1, ref List<uint> mvcExcution)
        {
            // Same as StmReg, except that nSrcReg1 stays allocated and the field at bit 24 follows
            // the category: nothing for 0, 1 for categories 1 and 2, and 2 for 3, 4 and 7.
            uint dwInstruction = 0;
            uint dwIDEx = dwID;
            int nVarType = getVarTypeByID(dwID);//0表示X,1表示Y！！！！！！！！

            uint dwVarID = dwID;
            dwVarID = (dwVarID & 0x00F00000) >> 20;
            dwIDEx = dwIDEx & 0x000FFFFF;
            dwIDEx = dwIDEx * 4;

            if ((dwVarID == 0) || (dwVarID == 1) || (dwVarID == 2) || (dwVarID == 3) || (dwVarID == 4) || (dwVarID == 7))
            {
                dwInstruction = 0xA0000000;

                if (dwVarID == 0)//if Condition
                {
                    // Multiplying by 0 adds nothing, so category 0 leaves the bit-24 field at 0.
                    dwInstruction |= 0 * 0x2000000;

                    if (nVarType == 0)//用于间接寻址,用作目的地址的还是用x做将源寄存器内容STORE到
                    {
                        dwInstruction |= 13 * 0x40000;
                        dwInstruction |= (uint)(nSrcReg1 << NEW_COL_OPTION);
                    }
                }
                else if ((dwVarID == 2) || (dwVarID == 1))//New_Const
                {
                    dwInstruction |= 1 * 0x1000000;

                    if (nVarType == 0)//用于间接寻址,用作目的地址的还是用x做将源寄存器内容STORE到
                    {
                        dwInstruction |= 13 * 0x40000;
                        dwInstruction |= (uint)(nSrcReg1 << NEW_COL_OPTION);
                    }

                }
                else if ((dwVarID == 4) || (dwVarID == 3) || (dwVarID == 7))//TempLib, global, System
                {
                    dwInstruction |= 2 * 0x1000000;

                    if (nVarType == 0)//用于间接寻址,用作目的地址的还是用x做将源寄存器内容STORE到
                    {
                        dwInstruction |= 13 * 0x40000;
                        dwInstruction |= (uint)(nSrcReg1 << NEW_COL_OPTION);
                    }
                }

                dwInstruction |= 1024;//ALU计算

                mvcExcution.Add(dwInstruction);

                dwInstruction = 0;

                if ((dwVarID == 0) || (dwVarID == 2) || (dwVarID == 1) || (dwVarID == 4) || (dwVarID == 3) || (dwVarID == 7))
                {
                    if (nVarType == 0)
                    {
                        dwInstruction = 0xD0000000;
                        iRegAddr[26] = -1;
                        dwRegx = 0;
                    }
                    else if (nVarType == 1)
                    {
                        dwInstruction = 0xD4000000;
                        iRegAddr[27] = -1;
                        dwRegy = 0;
                    }
                }

                dwInstruction |= dwIDEx;
                mvcExcution.Add(dwInstruction);
            }
            else
            {
                dwInstruction = 0;

                dwInstruction = 0xC0000000;

                dwInstruction |= dwIDEx;
                mvcExcution.Add(dwInstruction);

                dwInstruction = 0;

                dwInstruction = 0xA8000000;

                dwInstruction |= 3 * 0x1000000;

                dwInstruction |= (uint)(nSrcReg1 << 17);
                dwInstruction |= 13 * 0x2000;
                dwInstruction |= 1024 * 2;

                mvcExcution.Add(dwInstruction);
            }
        }

        /// <summary>
        /// Stores nSrcReg1 to the variable and frees it. If a cached base register lies within 511
        /// bytes, a single base-plus-offset instruction is enough; otherwise it falls back to
        /// StmReg. bLookFarword only controls whether register 26's current address is preserved
        /// before that fallback.
        /// </summary>
        public void StmRegToVar(bool bLookFarword, ExcuteCodeS mExcuteCodeS, int nLoopIndex, uint dwID, int nSrcReg1, ref List<uint> mvcExcution)
        {
            uint dwInstruction = 0;
            uint dwIDEx = dwID;
            int nVarType = getVarTypeByID(dwID);//0表示X,1表示Y！！！！！！！！

            uint dwVarID = dwID;
            dwVarID = (dwVarID & 0x00F00000) >> 20;
            dwIDEx = dwIDEx & 0x000FFFFF;
            dwIDEx = dwIDEx * 4;//真正全局地址的偏移地址
            int nSrcReg = -1;
            // Same 511-byte window as the loads, so any match gives an offset that getComplement
            // can encode; offsets of 511 or more never reach it from here.
            for (int i = 0; i < 28; i++)
            {
                if ((iRegAddr[i] >= 0) && (Math.Abs(iRegAddr[i] - dwIDEx) < 0x1ff))
                {
                    nSrcReg = i;
                    break;
                }
            }

            if (nSrcReg >= 0)//直接围绕当前寄存器进行WRITE操作
            {
                // 0xA8000000 is the store counterpart of the 0xA4000000 loads. The base register
                // goes at the NEW_COL_OPTION shift and the value register at bit 17, but both are
                // set only for X-type IDs. The category sets the bit-24 field, with categories 6
                // and 8 taking 3.
                dwInstruction = 0xA8000000;

                if (nVarType == 0)
                {
                    dwInstruction |= (uint)(nSrcReg << NEW_COL_OPTION);
                    dwInstruction |= (uint)(nSrcReg1 << 17);
                }

                if (dwVarID == 0)
                {
                    dwInstruction |= 0 * 0x400000;
                }
                else if ((dwVarID == 2) || (dwVarID == 1))//E量Ou不能作橛^
                {
                    dwInstruction |= 1 * 0x1000000;
                }
                else if ((dwVarID == 4) || (dwVarID == 3) || (dwVarID == 7))
                {
                    dwInstruction |= 2 * 0x1000000;
                }
                else if ((dwVarID == 6) || (dwVarID == 8))
                {
                    dwInstruction |= 3 * 0x1000000;
                }

                int nOffset = 0;
                dwInstruction |= 1024 * 2;

                // For example, a target at 0x204 with a base at 0x200 gives offset 4, which is
                // encoded unchanged. A target at 0x1FC gives -4, which is encoded as 0x3FC.
                nOffset = (int)dwIDEx - iRegAddr[nSrcReg];

                uint nComplement = getComplement(nOffset);
                dwInstruction |= nComplement;
                mvcExcution.Add(dwInstruction);
                // The value register is released only after its store instruction has been
                // appended.
                ClearReg(nSrcReg1);

                return;
            }
            else
            {
                // StmReg will invalidate register 26 on an X store. So if the address register 26
                // currently holds is needed later, it is first copied into a general register
                // tagged with that address.
                if (bLookFarword && (iRegAddr[26] >= 0))//当dwRegx为有效值时
                {
                    if (bAddrUseLater(mExcuteCodeS, nLoopIndex, dwRegx))//判断该地址是否O在r
                    {
                        int nDstReg1 = -1;
                        //如果後面要QMdwRegx当前的常量直接MOVE到R寄存器

                        MoveRegToReg(26, ref nDstReg1, false, ref mvcExcution);
                        if (nDstReg1 >= 0)
                        {
                            iRegAddr[nDstReg1] = (int)dwRegx;
                        }

                    }
                }
                StmReg(dwID, nSrcReg1, ref mvcExcution);
            }
        }

        /// <summary>
        /// Identical to StmRegToVar, except that nSrcReg1 is never released, on both the direct
        /// path and the StmRegNoFree fallback. The caller remains responsible for calling ClearReg
        /// on it.
        /// </summary>
        public void StmRegToVarWithNoFreeReg(bool bLookFarword, ExcuteCodeS mExcuteCodeS, int nLoopIndex, uint dwID, int nSrcReg1, ref List<uint> mvcExcution)
        {
            uint dwInstruction = 0;
            uint dwIDEx = dwID;
            int nVarType = getVarTypeByID(dwID);//0表示X,1表示Y！！！！！！！！

            uint dwVarID = dwID;
            dwVarID = (dwVarID & 0x00F00000) >> 20;
            dwIDEx = dwIDEx & 0x000FFFFF;
            dwIDEx = dwIDEx * 4;//真正全局地址的偏移地址
            int nSrcReg = -1;
            for (int i = 0; i < 28; i++)
            {
                if ((iRegAddr[i] >= 0) && (Math.Abs(iRegAddr[i] - dwIDEx) < 0x1ff))
                {
                    nSrcReg = i;
                    break;
                }
            }

            if (nSrcReg >= 0)//直接围绕当前寄存器进行WRITE操作
            {
                dwInstruction = 0xA8000000;

                if (nVarType == 0)
                {
                    dwInstruction |= (uint)(nSrcReg << NEW_COL_OPTION);
                    dwInstruction |= (uint)(nSrcReg1 << 17);
                }

                if (dwVarID == 0)
                {
                    dwInstruction |= 0 * 0x400000;
                }
                else if ((dwVarID == 2) || (dwVarID == 1))//E量Ou不能作橛^
                {
                    dwInstruction |= 1 * 0x1000000;
                }
                else if ((dwVarID == 4) || (dwVarID == 3) || (dwVarID == 7))
                {
                    dwInstruction |= 2 * 0x1000000;
                }
                else if ((dwVarID == 6) || (dwVarID == 8))
                {
                    dwInstruction |= 3 * 0x1000000;
                }

                int nOffset = 0;
                dwInstruction |= 1024 * 2;

                nOffset = (int)dwIDEx - iRegAddr[nSrcReg];

                uint nComplement = getComplement(nOffset);
                dwInstruction |= nComplement;

                // Unlike StmRegToVar, there is no ClearReg here, so the register keeps its value
                // and its busy bit.
                mvcExcution.Add(dwInstruction);

                return;
            }
            else
            {
                if (bLookFarword && (iRegAddr[26] >= 0))//当dwRegx为有效值时
                {
                    if (bAddrUseLater(mExcuteCodeS, nLoopIndex, dwRegx))//判断该地址是否O在r
                    {
                        int nDstReg1 = -1;
                        //如果後面要QMdwRegx当前的常量直接MOVE到R寄存器

                        MoveRegToReg(26, ref nDstReg1, false, ref mvcExcution);
                        if (nDstReg1 >= 0)
                        {
                            iRegAddr[nDstReg1] = (int)dwRegx;
                        }

                    }
                }
                // The fallback that also keeps nSrcReg1 allocated.
                StmRegNoFree(dwID, nSrcReg1, ref mvcExcution);
            }
        }

        /// <summary>
        /// Builds an ALU instruction for operator ID dwID, applied to nSrcReg1 and nSrcReg2. The
        /// operand category of dwSrc picks the opcode family in the top 6 bits. For the comparison
        /// IDs it also appends the AddCmpBR sequence and returns true. If either register is
        /// negative, nothing is emitted and it returns false.
        /// </summary>
        public bool GetOptCodeByID(uint dwID, uint dwSrc, int nSrcReg1, int nSrcReg2, ref List<uint> mvcExcution)
        {
            bool bNeedBr = false;
            uint dwHead = dwID;
            uint dwTemp = 0;

            // Only IDs with head byte 0x07 get an opcode. IDs 117440513-117440527 are
            // 0x07000001-0x0700000F, so all of them pass. Any other head byte leaves only the 1024
            // flag and the register fields.
            uint dwOpsType = dwHead & 0xFF000000;
            uint dwType = dwSrc;
            dwType = (dwType & 0x00F00000) >> 20;

            if (dwOpsType == 0x07000000)//操作码
            {
                // Categories 0, 2, 4 and 6 use opcode values 0-4, 16 and 17, shifted to bit 26.
                // All six comparison IDs share value 4, and the later register order and AddCmpBR
                // tell them apart.
                if ((dwType == 6) || (dwType == 4) || (dwType == 2) || (dwType == 0))
                {
                    if (dwID == 117440513)
                    {
                        dwTemp = 0 * 0x4000000;
                    }
                    else if (dwID == 117440514)
                    {
                        dwTemp = 1 * 0x4000000;
                    }
                    else if (dwID == 117440515)
                    {
                        dwTemp = 2 * 0x4000000;
                    }
                    else if (dwID == 117440516)
                    {
                        dwTemp = 3 * 0x4000000;
                    }
                    else if ((dwID == 117440518) || (dwID == 117440519) ||
                        (dwID == 117440520) || (dwID == 117440523) ||
                        (dwID == 117440522) || (dwID == 117440521))
                    {
                        dwTemp = 4 * 0x4000000;
                    }
                    else if (dwID == 117440526)//放大浮点数的比较都放在cpu执行，指令执行为与0比较
                    {
                        dwTemp = 16 * 0x4000000;
                    }
                    else if (dwID == 117440527)
                    {
                        dwTemp = 17 * 0x4000000;
                    }
                    else if (dwID == 117440524)//符号
                    {
                        dwTemp = 16 * 0x4000000;
                    }
                    else if (dwID == 117440525)
                    {
                        dwTemp = 17 * 0x4000000;
                    }

                    // Every branch here sets field 2, so for these categories the comparison check
                    // does not change the result.
                    if (dwType == 6)
                    {
                        if ((dwID == 117440518) || (dwID == 117440519) ||
                            (dwID == 117440520) || (dwID == 117440523) ||
                            (dwID == 117440522) || (dwID == 117440521))
                        {
                            dwTemp |= 2 * 0x1000000;
                        }
                        else
                        {
                            dwTemp |= 2 * 0x1000000;
                        }
                    }
                    else
                    {
                        dwTemp |= 2 * 0x1000000;
                    }
                }
                else if ((dwType == 3) || (dwType == 1))
                {
                    // Categories 1 and 3 use the family offset by 8 (values 8-12). Values 16 and
                    // 17 are the same as in the first family.
                    if (dwID == 117440513)
                    {
                        dwTemp = 8 * 0x4000000;
                    }
                    else if (dwID == 117440514)
                    {
                        dwTemp = 9 * 0x4000000;
                    }
                    else if (dwID == 117440515)
                    {
                        dwTemp = 10 * 0x4000000;
                    }
                    else if (dwID == 117440516)
                    {
                        dwTemp = 11 * 0x4000000;
                    }
                    else if ((dwID == 117440518) || (dwID == 117440519) ||
                        (dwID == 117440520) || (dwID == 117440523) ||
                        (dwID == 117440522) || (dwID == 117440521))
                    {
                        dwTemp = 12 * 0x4000000;
                    }
                    else if (dwID == 117440526)//放大浮点数的比较都放在cpu执行，指令执行的为与0比较
                    {
                        dwTemp = 16 * 0x4000000;
                    }
                    else if (dwID == 117440527)
                    {
                        dwTemp = 17 * 0x4000000;
                    }
                    else if (dwID == 117440524)//符号
                    {
                        dwTemp = 16 * 0x4000000;
                    }
                    else if (dwID == 117440525)
                    {
                        dwTemp = 17 * 0x4000000;
                    }

                    dwTemp |= 2 * 0x1000000;
                }
                else if ((dwType == 7) || (dwType == 8))
                {
                    // Categories 7 and 8 use values 32-36. Since 32 * 0x4000000 is 0x80000000,
                    // these set the top bit, which is why the u suffix keeps the product unsigned.
                    if (dwID == 117440513)
                    {
                        dwTemp = 32u * 0x4000000;
                    }
                    else if (dwID == 117440514)
                    {
                        dwTemp = 33u * 0x4000000;
                    }
                    else if (dwID == 117440515)
                    {
                        dwTemp = 34u * 0x4000000;
                    }
                    else if (dwID == 117440516)
                    {
                        dwTemp = 35u * 0x4000000;
                    }
                    else if ((dwID == 117440518) || (dwID == 117440519) ||
                        (dwID == 117440520) || (dwID == 117440523) ||
                        (dwID == 117440522) || (dwID == 117440521))
                    {
                        dwTemp = 36u * 0x4000000;
                    }

                    if (dwType == 7)
                    {
                        dwTemp |= 2 * 0x1000000;
                    }
                    else if (dwType == 8)
                    {
                        dwTemp |= 3 * 0x1000000;
                    }
                }
            }

            // 1024 is the flag that the other ALU instructions in this file also carry when the
            // result goes to a register.
            dwTemp |= 1024;

            if ((nSrcReg1 >= 0) && (nSrcReg2 >= 0))
            {
                // For 117440518 and 117440522 the two source registers go in swapped fields:
                // nSrcReg2 at bit 17 and nSrcReg1 at the NEW_COL_OPTION shift. The other
                // comparisons keep nSrcReg1 at bit 17.
                if (dwID == 117440518)//大
                {
                    dwTemp |= (uint)(nSrcReg2 << 17);
                    dwTemp |= (uint)(nSrcReg1 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                    bNeedBr = true;
                    AddCmpBR(117440518, dwSrc, nSrcReg1, ref mvcExcution);
                }
                else if (dwID == 117440522)//大浮点数
                {
                    dwTemp |= (uint)(nSrcReg2 << 17);
                    dwTemp |= (uint)(nSrcReg1 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                    bNeedBr = true;
                    AddCmpBR(117440522, dwSrc, nSrcReg1, ref mvcExcution);
                }
                else if (dwID == 117440521)//小
                {
                    dwTemp |= (uint)(nSrcReg1 << 17);
                    dwTemp |= (uint)(nSrcReg2 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                    bNeedBr = true;
                    AddCmpBR(117440521, dwSrc, nSrcReg1, ref mvcExcution);
                }
                else if (dwID == 117440519)//小于等于
                {
                    dwTemp |= (uint)(nSrcReg1 << 17);
                    dwTemp |= (uint)(nSrcReg2 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                    bNeedBr = true;
                    AddCmpBR(117440519, dwSrc, nSrcReg1, ref mvcExcution);
                }
                else if (dwID == 117440523)//小于等于浮点数
                {
                    dwTemp |= (uint)(nSrcReg1 << 17);
                    dwTemp |= (uint)(nSrcReg2 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                    bNeedBr = true;
                    AddCmpBR(117440523, dwSrc, nSrcReg1, ref mvcExcution);
                }
                else if (dwID == 117440520)//大于等于
                {
                    dwTemp |= (uint)(nSrcReg1 << 17);
                    dwTemp |= (uint)(nSrcReg2 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                    bNeedBr = true;
                    AddCmpBR(117440520, dwSrc, nSrcReg1, ref mvcExcution);
                }
                else
                {
                    // Non-comparison operators emit only the ALU instruction, and bNeedBr stays
                    // false.
                    dwTemp |= (uint)(nSrcReg1 << 17);
                    dwTemp |= (uint)(nSrcReg2 << NEW_COL_OPTION);
                    mvcExcution.Add(dwTemp);
                }
            }

            return bNeedBr;
        }

        /// <summary>
        /// Appends three instructions after a compare: an 0xA0000000 write to nSrcReg1, a
        /// conditional branch whose opcode is chosen by the comparison ID, and a second write to
        /// nSrcReg1 that differs from the first only by the low value 1.
        /// </summary>
        public void AddCmpBR(uint dwID, uint dwSrc1ID, int nSrcReg1, ref List<uint> mvcExcution)
        {
            uint dwTemp = 0;
            // The source ID's reference type is set to eValue_s32 before its register is rewritten
            // with these constants.
            varIDRefRegs.SetIDRefValueTypeByID(dwSrc1ID, TagValueType.eValue_s32);

            dwTemp = 0xA0000000;
            dwTemp |= (uint)(nSrcReg1 << 17);
            dwTemp |= 2 * 0x1000000;//dst Reg1
            mvcExcution.Add(dwTemp);

            // 518/519 map to 0xF4000000, 521/522 to 0xF8000000, 520 to 0xF0000000 and 523 to
            // 0xEC000000. The pairing follows the operand order that GetOptCodeByID chose.
            if ((dwID == 117440518) || (dwID == 117440519))
            {
                dwTemp = 0xF4000000;
            }
            else if ((dwID == 117440521) || (dwID == 117440522))
            {
                dwTemp = 0xF8000000;
            }
            else if (dwID == 117440520)
            {
                dwTemp = 0xF0000000;
            }
            else if (dwID == 117440523)
            {
                dwTemp = 0xEC000000;
            }

            dwTemp |= 4;//跳转到当前条指令+4的地址
            mvcExcution.Add(dwTemp);
            dwTemp = 0;

            dwTemp = 0xA0000000;
            dwTemp |= (uint)(nSrcReg1 << 17);
            dwTemp |= 1;
            dwTemp |= 2 * 0x1000000;//dst Reg1
            mvcExcution.Add(dwTemp);
        }

        /// <summary>
        /// Emits a 0x30000000 compare of the two registers, then a 0xEC000000 branch whose
        /// displacement equals the byte length of mvcTempExcution, then that block itself. The
        /// branch can therefore jump past the whole block. It returns false on every path.
        /// </summary>
        public bool TranIFToInst(int nSrcReg1, int nSrcReg2, ref List<uint> mvcExcution, List<uint> mvcTempExcution)
        {
            uint dwTemp = 0;
            dwTemp = 3 * 0x10000000;//if指令
            dwTemp |= 2 * 0x1000000;
            dwTemp |= 1024;
            dwTemp |= (uint)(nSrcReg1 << 17);
            dwTemp |= (uint)(nSrcReg2 << NEW_COL_OPTION);
            mvcExcution.Add(dwTemp);

            // Each instruction takes 4 bytes, so a 3-instruction block gives a displacement of 12.
            int nSkipTotalLen = mvcTempExcution.Count() * 4;//跳转指令的所占内存空间大小，等于后续条执行指令的指令条数总和

            dwTemp = 0xEC000000;//固定恒为真的条件跳转指令，直接跳转到当前指令NopCount*4后面的内存地址
            dwTemp |= (uint)nSkipTotalLen;
            mvcExcution.Add(dwTemp);

            for (int j = 0; j < mvcTempExcution.Count(); j++)//这条指令的大小
            {
                mvcExcution.Add(mvcTempExcution[j]);
            }

            return false;
        }
        /// <summary>
        /// Builds, but does not append, the instruction that loads dwAddress into register 26
        /// (0xC0000000) or 27 (0xC4000000). It updates dwRegx/dwRegy and iRegAddr at once, so the
        /// caller must append the returned value for the cache to match the code. Other register
        /// numbers get no opcode and no cache update.
        /// </summary>
        public uint LoadAddressToRReg(int nDstReg, uint dwAddress)//用这个进行地址初始化效率稍高
        {
            uint dwInstruction = 0;

            if (nDstReg == 26)
            {
                dwInstruction = 0xC0000000;
                dwRegx = dwAddress;
                iRegAddr[26] = (int)dwAddress;
            }
            else if (nDstReg == 27)
            {
                dwInstruction = 0xC4000000;
                dwRegy = dwAddress;
                iRegAddr[27] = (int)dwAddress;
            }

            dwInstruction |= dwAddress;

            return dwInstruction;
        }

        /// <summary>
        /// Same as LoadAddressToRReg, but it takes a variable ID and derives the byte address and
        /// the X/Y choice from it. For example, ID 0x03000010 has head 0x03, which is type 0, and
        /// byte address 64, giving 0xC0000040 and iRegAddr[26] = 64.
        /// </summary>
        public uint LoadAddrToRReg(uint dwVarID)
        {
            uint dwInstruction = 0;
            int nVarType = getVarTypeByID(dwVarID);

            uint dwID = dwVarID;
            dwID = dwID & 0x000FFFFF;
            dwID = dwID * 4;

            if (nVarType == 0)
            {
                dwInstruction = 0xC0000000;
                dwRegx = dwID;
                iRegAddr[26] = (int)dwID;
            }
            else if (nVarType == 1)
            {
                dwInstruction = 0xC4000000;
                dwRegy = dwID;
                iRegAddr[27] = (int)dwID;
            }

            // The byte address is at most 0xFFFFF * 4 = 0x3FFFFC, so it stays below the opcode
            // byte.
            dwInstruction |= dwID;

            return dwInstruction;
        }

        //24位常量传送
        public void LoadNumberToReg(uint dwNumber, int nReg, ref List<uint> mvcExcution)
        {
            // Loads a constant into nReg in two steps: first the value into the X register with
            // the 0xC0000000 opcode, then a move into nReg with the field value 13 at bit 13.
            uint dwInstruction = 0;
            uint dwNumberEx = dwNumber;
            // Only the low 24 bits survive. For example, 0x12345678 becomes 0x345678.
            dwNumberEx &= 0x00FFFFFF;
            dwInstruction = 0xC0000000;
            dwInstruction |= dwNumberEx;
            mvcExcution.Add(dwInstruction);

            dwInstruction = 0;
            dwInstruction = 0xA0000000;
            dwInstruction |= (uint)(nReg << 17);
            dwInstruction |= 13 * 0x2000;
            dwInstruction |= 2 * 0x1000000;
            dwInstruction |= 1024;
            mvcExcution.Add(dwInstruction);
            // X now holds a number rather than a known address, so its cache entry is discarded.
            iRegAddr[26] = -1;
            dwRegx = 0;
        }

        /// <summary>
        /// Encodes a signed offset into the 10-bit field of the base-plus-offset instructions.
        /// Values of 0 to 510 pass unchanged. Values of -510 to -1 become 10-bit two's complement
        /// with bit 9 as the sign. Values of 511 or more in magnitude return 0, the same result as
        /// a zero offset.
        /// </summary>
        public uint getComplement(int nValue)//取得需要相加的偏移量值
        {
            if (Math.Abs(nValue) >= 0x1ff)// 需要加载新的地址到r
            {
                return 0;
            }

            uint dwOffset = 0;
            if (nValue >= 0)
            {
                dwOffset = (uint)nValue;
            }
            else
            {
                // Worked example for -3: inverting the low 9 bits of 3 gives 0x1FC, setting bit 9
                // gives 0x3FC, and adding 1 gives 0x3FD = 1024 - 3. The largest possible result is
                // 0x3FF, so the +1 never carries out of the field.
                dwOffset = (uint)(Math.Abs(nValue));//绝对值
                dwOffset = ResverdByBit(dwOffset, 9);//按位取反
                dwOffset &= 0x3ff;

                dwOffset |= 0x200;

                dwOffset++;  //取补码
            }

            return dwOffset;
        }

        /// <summary>
        /// Returns the low nBitNum bits of dwValue inverted, with all higher bits 0. For example, 5
        /// with 9 bits gives 0x1FA.
        /// </summary>
        public uint ResverdByBit(uint dwValue, int nBitNum)
        {
            uint dwOffset = 0;
            uint dwTemp = 0;
            for (int i = 0; i < nBitNum; i++)
            {
                dwTemp = 0;
                // A set bit contributes nothing, because clearing a bit in the freshly zeroed
                // dwTemp leaves it 0. A clear bit contributes 1 at that position.
                if ((dwValue & (1 << i)) > 0)
                {
                    dwTemp &= ~(uint)(1 << i);
                }
                else
                {
                    dwTemp = (uint)(1 << i);
                }
                dwOffset |= dwTemp;
            }

            return dwOffset;
        }

        /// <summary>
        /// Maps the head byte to an address register: heads 0x01-0x05, 0x07 and 0x0A give 0
        /// (register 26), heads 0x0B and 0x0C give 1 (register 27), and any other head gives -1.
        /// </summary>
        private int getVarTypeByID(uint dwVarID)
        {
            uint dwVarHead = dwVarID;
            int nVarType = -1;//0表示X,1表示Y，2表示
            dwVarHead = (dwVarHead & 0xFF000000) >> 24;
            if ((dwVarHead == 0x01) || (dwVarHead == 0x02) || (dwVarHead == 0x07) ||
                (dwVarHead == 0x0A) || (dwVarHead == 0x04) || (dwVarHead == 0x03) ||
                (dwVarHead == 0x05))
            {
                nVarType = 0;
            }
            else if ((dwVarHead == 0x0B) || (dwVarHead == 0x0C))
            {
                nVarType = 1;
            }

            return nVarType;
        }

        /// <summary>
        /// Emits one 0xA4000000 load from base register nSrcRegIndex plus the encoded nOffset into
        /// a newly allocated register. The register is returned through nDstRegIndex. On allocation
        /// failure after one SetFreeReg pass, it returns false and emits no load.
        /// </summary>
        public bool LoadRegToReg(uint dwVarID, int nOffset, bool bDouble, int nSrcRegIndex, ref int nDstRegIndex, ref List<uint> mvcExcution)
        {
            int nDstReg = -1;
            uint dwInstruction = 0;
            uint dwVarHead = dwVarID;

            dwVarHead = (dwVarHead & 0x00F00000) >> 20;

            dwInstruction = 0xA4000000;

            dwInstruction |= (uint)(nSrcRegIndex << NEW_COL_OPTION);

            dwInstruction |= 1024 * 2;//不进行运算 将结果直接保存到寄存器
            // Categories 6 and 8 always receive an even-aligned pair and field 3, whatever bDouble
            // says.
            if ((dwVarHead == 6) || (dwVarHead == 8))//获取指针中的值用字方式访问
            {
                nDstReg = GetFreeRegIndex(true);
                if (nDstReg >= 0)
                {
                    nDstRegIndex = nDstReg;
                    dwInstruction |= (uint)(nDstReg << 17);
                }
                else
                {
                    SetFreeReg(2, ref mvcExcution);//释放两个寄存器
                    nDstReg = GetFreeRegIndex(true);
                    if (nDstReg >= 0)
                    {
                        nDstRegIndex = nDstReg;
                        dwInstruction |= (uint)(nDstReg << 17);
                    }
                    else
                    {
                        DecodeInstructions(mvcExcution, 0);
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionRegSetFailed));//未能申请到有效寄存器
                        return false;
                    }
                }

                dwInstruction |= 3 * 0x1000000;//用字访问源地址，指令存取是按字方式来访问
            }
            else
            {
                // Category 0 leaves field 0, categories 1 and 2 get 1, and 3, 4 and 7 get 2. Any
                // other category (for example 5) sets no field bits here.
                if (dwVarHead == 0)
                {
                    dwInstruction |= 0 * 0x400000;
                }
                else if ((dwVarHead == 2) || (dwVarHead == 1))//new_Const常量只能做源地址
                {
                    dwInstruction |= 1 * 0x1000000;
                }
                else if ((dwVarHead == 4) || (dwVarHead == 3) || (dwVarHead == 7))
                {
                    dwInstruction |= 2 * 0x1000000;
                }

                if (bDouble)
                {
                    nDstReg = GetFreeRegIndex(true);
                }
                else
                {
                    nDstReg = GetFreeRegIndex(false);
                }


                if (nDstReg >= 0)
                {
                    nDstRegIndex = nDstReg;
                    dwInstruction |= (uint)(nDstReg << 17);
                }
                else
                {
                    if (bDouble)
                    {
                        SetFreeReg(2, ref mvcExcution);
                    }
                    else
                    {
                        SetFreeReg(1, ref mvcExcution);
                    }

                    // SetFreeReg's stores can reset register 26 or 27, so the base is reloaded. It
                    // is recomputed as the target address minus the offset. For example, target
                    // 0x110 with offset 0x10 reloads base 0x100, which keeps the offset still
                    // valid.
                    if ((nSrcRegIndex == 26) || (nSrcRegIndex == 27))
                    {
                        int nBaseAddr = (int)((dwVarID & 0x000FFFFF) * 4) - nOffset;
                        mvcExcution.Add(LoadAddressToRReg(nSrcRegIndex, (uint)nBaseAddr));
                    }

                    if (bDouble)
                    {
                        nDstReg = GetFreeRegIndex(true);
                    }
                    else
                    {
                        nDstReg = GetFreeRegIndex(false);
                    }

                    if (nDstReg >= 0)
                    {
                        nDstRegIndex = nDstReg;
                        dwInstruction |= (uint)(nDstReg << 17);
                    }
                    else
                    {
                        DecodeInstructions(mvcExcution, 0);
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_InstrutionRegSetFailed));//未能申请到有效寄存器
                        return false;
                    }
                }
            }

            // The offset is encoded last, into the low 10 bits. An offset too large to encode
            // becomes 0.
            uint dwOffset = getComplement(nOffset);

            dwInstruction |= dwOffset;
            mvcExcution.Add(dwInstruction);

            return true;
        }

        /// <summary>
        /// Fixed-destination load that LoadIDToRegIndex uses. It always uses field 2 and does not
        /// touch dwRegStatus, so the caller must already own nDstRegIndex.
        /// </summary>
        public void LoadRegToRegIndex(uint dwVarID, int nOffset, int nSrcRegIndex, int nDstRegIndex, ref List<uint> mvcExcution)
        {
            uint dwInstruction = 0;

            dwInstruction = 0xA4000000;
            dwInstruction |= (uint)(nSrcRegIndex << NEW_COL_OPTION);
            dwInstruction |= 1024 * 2;//不进行运算 将结果直接保存到寄存器
            dwInstruction |= (uint)(nDstRegIndex << 17);
            dwInstruction |= 2 * 0x1000000;
            uint dwOffset = getComplement(nOffset);
            dwInstruction |= dwOffset;
            mvcExcution.Add(dwInstruction);
        }

        /// <summary>
        /// Tries to free nFreeCount registers. It walks varIDRefRegs and, for each entry marked
        /// bNeedStm, stores the register to its variable, drops the entry and clears the register.
        /// Entries not marked are skipped, so fewer registers than requested may come free.
        /// </summary>
        public void SetFreeReg(int nFreeCount, ref List<uint> mvcExcution)
        {
            int nStmReg = 4;

            int nRegUsedCount = 0;
            int nIDRefRegCount = varIDRefRegs.m_vcIDRefReg.Count();

            // 4 + nFreeCount >= 26 trips Trace.Assert, so requests of 22 or more assert. The
            // assert does not stop the loop.
            if ((nStmReg + nFreeCount) >= 26)
            {
                Trace.Assert(false, "一次释放寄存器数量过多！！！");//一次性释放寄存器数量过多！！！
            }

            // Each visited entry is logged through WriteIDRefRegMsg before it is checked. An entry
            // revisited after a removal is logged again.
            for (int i = 0; i < nIDRefRegCount; i++)//每次任取一个寄存器与ID的对应关系，里面保存着当前寄存器的值
            {
                string strTemp = "ID: " + varIDRefRegs.m_vcIDRefReg[i].dwVarID.ToString();
                strTemp += " Reg: " + varIDRefRegs.m_vcIDRefReg[i].dwRegID.ToString();
                strTemp += " NeedSave: " + varIDRefRegs.m_vcIDRefReg[i].bNeedStm.ToString();
                WriteIDRefRegMsg(strTemp);

                if (varIDRefRegs.m_vcIDRefReg[i].bNeedStm)
                {
                    StmReg(varIDRefRegs.m_vcIDRefReg[i].dwVarID, varIDRefRegs.m_vcIDRefReg[i].dwRegID, ref mvcExcution);
                    nRegUsedCount++;
                    var nRegID = varIDRefRegs.m_vcIDRefReg[i].dwRegID;
                    varIDRefRegs.RemoveAtIDRef(varIDRefRegs.m_vcIDRefReg[i].dwVarID);
                    ClearReg(nRegID);
                    // The entry has just been removed, so the same index is checked again and the
                    // count reread. This assumes the following entries moved down by one.
                    i--;
                    nIDRefRegCount = varIDRefRegs.m_vcIDRefReg.Count();
                    if (nRegUsedCount == nFreeCount)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Indices 0-30 are accepted. Status 1 sets the busy bit, 0 releases through ClearReg, and
        /// any other value does nothing. GetFreeRegIndex only scans bits 0-25, so bits 26-30 never
        /// affect allocation.
        /// </summary>
        public void SetRegStatus(int nRegIndex, int nStatus)
        {
            if ((nRegIndex < 0) || (nRegIndex >= 31))
            {
                return;
            }

            if (nStatus == 1)
            {
                dwRegStatus |= (uint)(1 << nRegIndex);
            }
            else if (nStatus == 0)
            {
                ClearReg(nRegIndex);
            }
        }

        /// <summary>
        /// First-fit allocator over registers 0-25. It marks the result busy before returning, so
        /// the caller owns it until ClearReg, and it returns -1 when nothing fits. For example,
        /// with 0-2 busy a single request returns 3, and a double request skips 0 and 2 and returns
        /// 4, marking 4 and 5.
        /// </summary>
        public int GetFreeRegIndex(bool bRegDoubleType)
        {
            uint dwStatus = dwRegStatus;
            int nRegIndex = -1;

            for (int i = 0; i < 26; i++)
            {
                dwStatus = dwRegStatus;
                dwStatus &= (uint)(1 << i);
                if (bRegDoubleType == false)
                {
                    if (dwStatus == 0)
                    {
                        nRegIndex = i;
                        dwRegStatus |= (uint)(1 << i);
                        break;
                    }
                }
                else
                {
                    // Pairs start only at even indices and need both i and i+1 free. The largest
                    // even index below 26 is 24, so the i <= 24 test always holds.
                    if ((i % 2) == 0)
                    {
                        if (dwStatus == 0)
                        {
                            dwStatus = dwRegStatus;
                            if (i <= 24)
                            {
                                dwStatus &= (uint)(1 << (i + 1));
                                if (dwStatus == 0)
                                {
                                    nRegIndex = i;
                                    dwRegStatus |= (uint)(1 << i);
                                    dwRegStatus |= (uint)(1 << (i + 1));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return nRegIndex;
        }

        //从指定的寄存器开始递增查找有效寄存器的索引
        public int GetFreeRegIndexWithStartReg(bool bRegDoubleType, int nStartReg)
        {
            // Same allocator, but indices below nStartReg are skipped. With an odd start, a double
            // request begins at the next even index. A start of 26 or more returns -1, and a
            // negative start scans everything.
            uint dwStatus = dwRegStatus;
            int nRegIndex = -1;

            for (int i = 0; i < 26; i++)
            {
                if (i >= nStartReg)
                {
                    dwStatus = dwRegStatus;
                    dwStatus &= (uint)(1 << i);
                    if (bRegDoubleType == false)
                    {
                        if (dwStatus == 0)
                        {
                            nRegIndex = i;
                            dwRegStatus |= (uint)(1 << i);
                            break;
                        }
                    }
                    else
                    {
                        if ((i % 2) == 0)
                        {
                            if (dwStatus == 0)
                            {
                                dwStatus = dwRegStatus;
                                if (i <= 24)
                                {
                                    dwStatus &= (uint)(1 << (i + 1));
                                    if (dwStatus == 0)
                                    {
                                        nRegIndex = i;
                                        dwRegStatus |= (uint)(1 << i);
                                        dwRegStatus |= (uint)(1 << (i + 1));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return nRegIndex;
        }
    }
}
