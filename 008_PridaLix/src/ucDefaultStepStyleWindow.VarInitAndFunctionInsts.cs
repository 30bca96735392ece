/*
 * Builds 32-bit instruction words for a register-based target. One part is three variants of the
 * variable-initialisation block; the other is the code for function calls and for the PTR, IF and
 * MAX/MIN functions. Each init variant collects its words in a List<UInt32>, writes them to the
 * caller's BinaryWriter, checks the byte count, advances mainForm.m_dwGlbalID by the words written
 * and returns the block's starting byte offset. The function routines append to a shared
 * instruction list. They keep varIDRefRegs, a map from variable ID to register with a type and a
 * bNeedStm flag, matched to what the emitted code leaves in each register. After each result they
 * drop the destination's mapping when bNeedUseLater reports it is not used again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using OfficeOpenXml;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
 
namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Shift for the second register field of the 0xA0000000 and 0xA4000000 words. The first
        /// register goes at bit 17 and this one at bit 12, so register 26 here becomes 26 &lt;&lt;
        /// 12.
        /// </summary>
        private const int NEW_COL_OPTION = 12;

        //记录变量ID哪个寄存器用的结构体
        //写变量初始化的执行代码到缓冲区
        private uint WriteCustomVarInitToInsts(uint dwStackPointer, ref BinaryWriter binStreamA1)
        {
            // The whole block is built in this list before anything is written, so the written
            // length can be checked and the start offset taken in one place. The data span runs
            // from m_dwCustomVarInitID to m_dwCustomVarInitEndID in word IDs. It is handled in
            // groups of 14 words: register 27 addresses the m_dwCustomVarInitID side through
            // 0xD8000000 words, and register 26 addresses the m_dwCustomValueID side through
            // 0xDC000000 words.
            List<UInt32> mvcVarInitToStack = new List<UInt32>();
            uint dwValueStackBeginID = mainForm.m_dwCustomValueID;
            uint dwBeginID = mainForm.m_dwCustomVarInitID;
            // Size in bytes. For example, begin ID 1000 and end ID 1030 give 30 words, which is
            // 120 bytes.
            uint dwDataImageSize = (mainForm.m_dwCustomVarInitEndID - dwBeginID) * 4;

            //初始化定义
            {   uint tmpInst1 = 0;
                uint dwRegAddress = 0, addrValue = 0, instCount = 0;
                uint dwCalPointer = 0;
                uint temp1 = 0;
                // The word count splits into N full groups of 14 and a remainder M. 30 words give
                // N = 2, M = 2; 14 words give N = 1, M = 0; no words give N = 0, M = 0.
                uint count = dwDataImageSize / 4;
                uint N = count / 14;
                uint M = count % 14;

                 // Every variant in this file opens its block with this bare 0xC0000000 word,
                 // followed by a run of moves out of register 26.
                 tmpInst1 = 0xC0000000;
                 mvcVarInitToStack.Add(tmpInst1);

                // Fourteen words in the 0xA0000000 form. Each has width field 2 (0x2000000 is 2 <<
                // 24), register j at bit 17, register 26 at bit 12 and bit 10 set. This covers
                // registers 0 to 13, the same registers the 14-bit masks below select.
                for (int j = 0; j < 14; j++)
                {
                    instCount = 0;
                    instCount = 0xA0000000;
                    instCount += 0x2000000;
                    instCount += (uint)j << 17;
                    instCount += 26 << 12;
                    instCount |= 1 << 10;
                    mvcVarInitToStack.Add(instCount);

                    
                }

                // Each WriteVarInit call appends the code for one begin/count pair held by
                // mainForm. The four pairs are emitted in this fixed order, all before register 26
                // is reloaded with the stack pointer.
                WriteVarInit(mainForm.m_dwDBCVarBeginID,
                           mainForm.m_dwDBCVarCntID, ref mvcVarInitToStack);
                WriteVarInit(mainForm.m_dwInterMediateVarBeginID,
                               mainForm.m_dwInterMediateVarCntID, ref mvcVarInitToStack);
                WriteVarInit(mainForm.m_dwRunStackBeginID,
                            mainForm.m_dwRunStackCntID,ref mvcVarInitToStack);
                WriteVarInit(mainForm.m_dwCustomVarBeginID,
                               mainForm.m_dwCustomVarCntID, ref mvcVarInitToStack);

                tmpInst1 = 0;
                dwCalPointer = 0;
                dwCalPointer = dwStackPointer;
               
                // LoadAddressToRReg returns one instruction word instead of appending to a list as
                // LoadNumberToReg does. Here it loads dwStackPointer into register 26. The next
                // word copies register 26 into register 29 using the same encoding as the loop
                // above.
                tmpInst1 = LoadAddressToRReg(26, dwCalPointer);
                mvcVarInitToStack.Add(tmpInst1);

                tmpInst1 = 0;
                tmpInst1 = 0xA0000000;
                tmpInst1 += 0x2000000;
                tmpInst1 += (29 << 17);
                tmpInst1 |= 26 << 12;
                tmpInst1 |= 1 << 10;
                mvcVarInitToStack.Add(tmpInst1);


                // Exactly one of the three branches below fires. With N > 0 the mask covers all 14
                // registers (0x3FFF); otherwise, with M > 0, it covers the low M bits, e.g. M = 3
                // gives 0x7. Each branch adds 5 << 22 and uses base register 29 in the 0xDC000000
                // form.
                if (N > 0)
                {
                    for (int j = 0; j < 14; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 = 0;
                    temp1 |= ((uint)(5 << 22));
                    tmpInst1 = 0xDC000000;
                    tmpInst1 |= 29 << 17;
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                }
                else if ( M > 0)
                {
                    for (int j = 0; j < M; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));   
                    }
                    tmpInst1 = 0;
                    temp1 |= ((uint)(5 << 22));
                    tmpInst1 = 0xDC000000;
                    tmpInst1 |= 29 << 17;
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                }


                // With nothing to initialise, the loop over M runs zero times. The word is then
                // 0xDC000000 with register 29 and 5 << 22 but an empty register mask.
                if ((N == 0) && (M == 0))
                {
                    for (int j = 0; j < M; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 = 0;
                    temp1 |= ((uint)(5 << 22));
                    tmpInst1 = 0xDC000000;
                    tmpInst1 |= 29 << 17;
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                }

                // One pass per full group i. The m_dwCustomVarInitID side uses byte address
                // (dwBeginID + (i + 1) * 14) * 4, and the m_dwCustomValueID side uses
                // (dwValueStackBeginID + i * 14) * 4. For i = 0 with both begin IDs at 100, these
                // are 456 and 400.
                for (uint i = 0; i < N; i++)
                {
                    dwRegAddress = ((dwBeginID + (i + 1) * 14) * 4);
                    tmpInst1 = LoadAddressToRReg(27, dwRegAddress);
                    mvcVarInitToStack.Add(tmpInst1);

                    // temp1 is reset here and rebuilt to 0x3FFF. The 0xDC mask further down ORs
                    // the same bits into it again, so that word also carries 0x3FFF.
                    temp1 = 0;
                    tmpInst1 = 0;
                    tmpInst1 = 0xD8000000;
                    tmpInst1 |= 27 << 17;
                    for (int j = 0; j < 14; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                    // 计算数值
                    dwCalPointer = ((dwValueStackBeginID + i * 14) * 4);
                    tmpInst1 = LoadAddressToRReg(26, dwCalPointer);
                    mvcVarInitToStack.Add(tmpInst1);
                    tmpInst1 = 0;

                    tmpInst1 = 0xDC000000;
                    tmpInst1 |= 26 << 17;
                    for (int j = 0; j < 14; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);
                }



                // M is a remainder of 14, so the upper bound always holds and only M > 0 decides.
                // The remainder uses the low M bits for both masks. Its addresses are (dwBeginID +
                // N * 14 + M) * 4 and (dwValueStackBeginID + N * 14) * 4; with both begin IDs 100,
                // N = 2 and M = 2, these are 520 and 512.
                if (M <= 14 && M > 0)
                {
                    dwRegAddress = ((dwBeginID + N * 14+M) * 4);

                    tmpInst1 = LoadAddressToRReg(27, dwRegAddress);
                    mvcVarInitToStack.Add(tmpInst1);

                    temp1 = 0;
                    tmpInst1 = 0;
                    tmpInst1 = 0xD8000000;
                    tmpInst1 |= 27 << 17;
                    for (int j = 0; j < M; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                    dwCalPointer = ((dwValueStackBeginID + N * 14) * 4);
                    tmpInst1 = LoadAddressToRReg(26, dwCalPointer);
                    mvcVarInitToStack.Add(tmpInst1);
                    tmpInst1 = 0;
                       
                    tmpInst1 = 0xDC000000;
                    tmpInst1 |= 26 << 17;
                    for (int j = 0; j < M; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);


                }

                // The closing words repeat the opening choice of mask on register 29, but in the
                // 0xD8000000 form and with 9 << 22 in place of 5 << 22. Again exactly one of the
                // three branches fires.
                if (N > 0)
                {
                    temp1 = 0;

                    for (int j = 0; j < 14; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 = 0;
                    temp1 |= ((uint)(9 << 22));
                    tmpInst1 = 0xD8000000;
                    tmpInst1 |= 29 << 17;
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                }
                else if (M > 0)
                {
                    temp1 = 0;
                    for (int j = 0; j < M; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 = 0;
                    temp1 |= ((uint)(9 << 22));
                    tmpInst1 = 0xD8000000;
                    tmpInst1 |= 29 << 17;
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                }

                if ((N == 0) && (M == 0))
                {
                    temp1 = 0;
                    for (int j = 0; j < M; j++)
                    {
                        temp1 = (uint)(temp1 | ((1 << j)));
                    }
                    tmpInst1 = 0;
                    temp1 |= ((uint)(9 << 22));
                    tmpInst1 = 0xD8000000;
                    tmpInst1 |= 29 << 17;
                    tmpInst1 |= temp1;
                    mvcVarInitToStack.Add(tmpInst1);

                }

            }

            // dwRegx and dwRegy are class fields declared outside this method. They are zeroed
            // before the words reach the stream.
            dwRegx = 0;
            dwRegy = 0;

            int nLoopCount = 0;
            int nListCount = mvcVarInitToStack.Count;
            // Position is read before writing so the bytes actually written can be compared with 4
            // bytes counted per word. Each BinaryWriter.Write(uint) writes 4 bytes, so the
            // Trace.Assert fires only if the stream length moves differently.
            long nPosition = binStreamA1.BaseStream.Position;

            for (int i = 0; i < nListCount; i++)
            {
                binStreamA1.Write(mvcVarInitToStack[i]);
                nLoopCount += 4;

            }
          uint  nInstructionLength = (uint)(binStreamA1.BaseStream.Position - nPosition);
            if (nInstructionLength != nLoopCount)
            {
                Trace.Assert(false, "执行代码缓冲区长度不一致 ");
            }

            // The returned byte offset is the global word counter before it advances. With
            // m_dwGlbalID = 100 and 30 words written, the method returns 400 and leaves the
            // counter at 130. A length that is not a multiple of 4 is rounded up: 10 bytes give
            // nCount = 3 and two zero bytes.
            uint instOffset = mainForm.m_dwGlbalID * 4;
            uint nCount = nInstructionLength / 4;
            if ((nInstructionLength % 4) != 0)
            {
                //归到最接近的word整数倍
                nCount++;
                uint temp = nCount * 4 - nInstructionLength;
                for (int i = 0; i < temp; i++)
                {
                    binStreamA1.Write((byte)0);
                }

            }
            mainForm.m_dwGlbalID += nCount;
            return instOffset;
        }

        /// <summary>
        /// Variant that replaces the 14-word group loop with one 0xAC000000 word over the whole
        /// span. Before that, it passes four fixed ID ranges to WriteVarInitWithClear, after the
        /// 0xDC word on register 29. It is the only variant that calls CleariRegAddr before
        /// returning.
        /// </summary>
        private uint WriteCustomVarInitToInstsWithMemset1111(uint dwStackPointer, ref BinaryWriter binStreamA1)
        {
            List<UInt32> mvcVarInitToStack = new List<UInt32>();
            uint dwValueStackBeginID = mainForm.m_dwCustomValueID;
            uint dwBeginID = mainForm.m_dwCustomVarInitID;
            uint dwDataImageSize = (mainForm.m_dwCustomVarInitEndID - dwBeginID) * 4;

            uint tmpInst1 = 0;
            uint dwRegAddress = 0, addrValue = 0, instCount = 0, instend = 0;
            uint dwCalPointer = 0;
            uint temp1 = 0;

            tmpInst1 = 0xC0000000;
            mvcVarInitToStack.Add(tmpInst1);

            // 26 moves here instead of 14: registers 0 to 25 each receive register 26, in the same
            // 0xA0000000 form with width 2 and bit 10 set.
            for (int j = 0; j < 26; j++)
            {
                instCount = 0;
                instCount = 0xA0000000;
                instCount += 0x2000000;
                instCount += (uint)j << 17;
                instCount += 26 << 12;
                instCount |= 1 << 10;
                mvcVarInitToStack.Add(instCount);
            }

            tmpInst1 = 0;
            dwCalPointer = 0;
            dwCalPointer = dwStackPointer;
            // Register 29 gets dwStackPointer through LoadNumberToReg, which appends its own
            // words. The 0xDC word that follows carries only 5 << 22 and an empty register mask,
            // because temp1 is still 0.
            LoadNumberToReg(dwCalPointer, 29, ref mvcVarInitToStack);
            tmpInst1 = 0;
            temp1 |= ((uint)(5 << 22));
            tmpInst1 = 0xDC000000;
            tmpInst1 |= 29 << 17;
            tmpInst1 |= temp1;
            mvcVarInitToStack.Add(tmpInst1);

            // The four ranges are back to back, each end equal to the next begin, so together they
            // cover 16384 up to 19896 once.
            WriteVarInitWithClear(16384, 17384, ref mvcVarInitToStack);
            WriteVarInitWithClear(17384, 17896, ref mvcVarInitToStack);
            WriteVarInitWithClear(17896, 18896, ref mvcVarInitToStack);
            WriteVarInitWithClear(18896, 19896, ref mvcVarInitToStack);

            
            // The copy word takes its operands from fixed registers. Register 1 gets the
            // m_dwCustomVarInitID byte address, register 0 the m_dwCustomValueID byte address and
            // register 2 the byte count; the 0xAC000000 word carries 3 in its low bits. This
            // variant emits the copy even for a byte count of 0, whereas
            // WriteCustomVarInitToInstsWithMemset skips it then.
            dwRegAddress = (dwBeginID * 4);
            LoadNumberToReg(dwRegAddress, 1, ref mvcVarInitToStack);

            dwCalPointer = ((dwValueStackBeginID) * 4);
            LoadNumberToReg(dwCalPointer, 0, ref mvcVarInitToStack);

            LoadNumberToReg(dwDataImageSize, 2, ref mvcVarInitToStack);

            tmpInst1 = 0;
            tmpInst1 = 0xAC000000;
            tmpInst1 |= 3 << 0;
            mvcVarInitToStack.Add(tmpInst1);

            // A bare 0xC4000000 word, then the 0xC0000000 opener and the 26 moves from register 26
            // again, before the closing word on register 29.
            tmpInst1 = 0;
            tmpInst1 = 0xC4000000;

            mvcVarInitToStack.Add(tmpInst1);

            tmpInst1 = 0xC0000000;
            mvcVarInitToStack.Add(tmpInst1);
            for (int j = 0; j < 26; j++)
            {
                instCount = 0;
                instCount = 0xA0000000;
                instCount += 0x2000000;
                instCount += (uint)j << 17;
                instCount += 26 << 12;
                instCount |= 1 << 10;
                mvcVarInitToStack.Add(instCount);
            }


            // Closing word: 0xD8000000 on register 29 with 9 << 22 and an empty mask. It pairs
            // with the 0xDC word emitted right after register 29 was loaded.
            temp1 = 0;
            tmpInst1 = 0;
            temp1 |= ((uint)(9 << 22));
            tmpInst1 = 0xD8000000;
            tmpInst1 |= 29 << 17;
            tmpInst1 |= temp1;


            mvcVarInitToStack.Add(tmpInst1);

            // CleariRegAddr runs before dwRegx and dwRegy are reset, and only in this variant.
            CleariRegAddr();

            dwRegx = 0;
            dwRegy = 0;

            int nLoopCount = 0;
            int nListCount = mvcVarInitToStack.Count;
            long nPosition = binStreamA1.BaseStream.Position;

            // Writing, the length check, word padding and the m_dwGlbalID update follow
            // WriteCustomVarInitToInsts. The return value is the byte offset at the old counter
            // value.
            for (int i = 0; i < nListCount; i++)
            {
                binStreamA1.Write(mvcVarInitToStack[i]);
                nLoopCount += 4;

            }
            uint nInstructionLength = (uint)(binStreamA1.BaseStream.Position - nPosition);
            if (nInstructionLength != nLoopCount)
            {
                Trace.Assert(false, "执行代码缓冲区长度不一致 ");
            }

            uint instOffset = mainForm.m_dwGlbalID * 4;
            uint nCount = nInstructionLength / 4;
            if ((nInstructionLength % 4) != 0)
            {
                //归到最接近的word整数倍
                nCount++;
                uint temp = nCount * 4 - nInstructionLength;
                for (int i = 0; i < temp; i++)
                {
                    binStreamA1.Write((byte)0);
                }

            }
            mainForm.m_dwGlbalID += nCount;

            return instOffset;
        }

        /// <summary>
        /// Variant driven by mainForm ranges. It clears m_dwClearBeginID to m_dwClearEndID right
        /// after the 26 opening moves, then loads register 29 and emits the 0xDC word. It copies
        /// the whole init span with one BlockCopy word only when that span is not empty.
        /// </summary>
        private uint WriteCustomVarInitToInstsWithMemset(uint dwStackPointer, ref BinaryWriter binStreamA1)
        {
            List<UInt32> mvcVarInitToStack = new List<UInt32>();
            uint dwValueStackBeginID = mainForm.m_dwCustomValueID;
            uint dwBeginID = mainForm.m_dwCustomVarInitID;
            uint dwDataImageSize = (mainForm.m_dwCustomVarInitEndID - dwBeginID) * 4;

            uint tmpInst1 = 0;
            uint dwRegAddress = 0, addrValue = 0, instCount = 0, instend = 0;
            uint dwCalPointer = 0;
            uint temp1 = 0;

            tmpInst1 = 0xC0000000;
            mvcVarInitToStack.Add(tmpInst1);

            for (int j = 0; j < 26; j++)
            {
                instCount = 0;
                instCount = 0xA0000000;
                instCount += 0x2000000;
                instCount += (uint)j << 17;
                instCount += 26 << 12;
                instCount |= 1 << 10;
                mvcVarInitToStack.Add(instCount);
            }

            WriteVarInitWithClear(mainForm.m_dwClearBeginID, mainForm.m_dwClearEndID, ref mvcVarInitToStack);

            tmpInst1 = 0;
            dwCalPointer = 0;
            dwCalPointer = dwStackPointer;
            LoadNumberToReg(dwCalPointer, 29, ref mvcVarInitToStack);
            tmpInst1 = 0;
            temp1 |= ((uint)(5 << 22));
            tmpInst1 = 0xDC000000;
            tmpInst1 |= 29 << 17;
            tmpInst1 |= temp1;
            mvcVarInitToStack.Add(tmpInst1);

            // When m_dwCustomVarInitEndID equals m_dwCustomVarInitID the size is 0. No operand
            // loads and no copy word are emitted, but the 0xC4000000 word and the closing sequence
            // still follow.
            if (dwDataImageSize > 0)
            {
                dwRegAddress = (dwBeginID * 4);
                LoadNumberToReg(dwRegAddress, 1, ref mvcVarInitToStack);

                dwCalPointer = ((dwValueStackBeginID) * 4);
                LoadNumberToReg(dwCalPointer, 0, ref mvcVarInitToStack);

                LoadNumberToReg(dwDataImageSize, 2, ref mvcVarInitToStack);

                tmpInst1 = 0;
                tmpInst1 = 0xAC000000;//BlockCopy
                tmpInst1 |= 3 << 0;
                mvcVarInitToStack.Add(tmpInst1);
            }



            tmpInst1 = 0;
            tmpInst1 = 0xC4000000;

            mvcVarInitToStack.Add(tmpInst1);

            tmpInst1 = 0xC0000000;
            mvcVarInitToStack.Add(tmpInst1);
            for (int j = 0; j < 26; j++)
            {
                instCount = 0;
                instCount = 0xA0000000;
                instCount += 0x2000000;
                instCount += (uint)j << 17;
                instCount += 26 << 12;
                instCount |= 1 << 10;
                mvcVarInitToStack.Add(instCount);
            }





            // dwRegx and dwRegy are zeroed here before the closing word instead of after it; they
            // are 0 either way by the time the words are written.
            dwRegx = 0;
            dwRegy = 0;
            temp1 = 0;

            tmpInst1 = 0;
            temp1 |= ((uint)(9 << 22));
            tmpInst1 = 0xD8000000;
            tmpInst1 |= 29 << 17;
            tmpInst1 |= temp1;


            mvcVarInitToStack.Add(tmpInst1);

            // Same write, length check, word padding and m_dwGlbalID update as the other two
            // variants.
            int nLoopCount = 0;
            int nListCount = mvcVarInitToStack.Count;
            long nPosition = binStreamA1.BaseStream.Position;

            for (int i = 0; i < nListCount; i++)
            {
                binStreamA1.Write(mvcVarInitToStack[i]);
                nLoopCount += 4;

            }
            uint nInstructionLength = (uint)(binStreamA1.BaseStream.Position - nPosition);
            if (nInstructionLength != nLoopCount)
            {
                Trace.Assert(false, "执行代码缓冲区长度不一致 ");
            }

            uint instOffset = mainForm.m_dwGlbalID * 4;
            uint nCount = nInstructionLength / 4;
            if ((nInstructionLength % 4) != 0)
            {
                //归到最接近的word整数倍
                nCount++;
                uint temp = nCount * 4 - nInstructionLength;
                for (int i = 0; i < temp; i++)
                {
                    binStreamA1.Write((byte)0);
                }

            }
            mainForm.m_dwGlbalID += nCount;

            return instOffset;
        }
        //增加一条函数调用的指令
        private void AddFunCall(ExcuteCodeS m_excuteCodeS, ref List<uint> mvcExcution)
        {
            //需要：压栈0、1号寄存器，设置函数参数，然后正式调用函数
            //在变量列表中，需要保存的寄存器值在调用前存储到栈中


            uint instCount = 0, calPointer = 0, HChangeCount = 0;
            // vcCal collects code that is laid down behind a jump, and vcCall holds the call
            // itself. Both are appended to mvcExcution only after they are complete, so the jump
            // distance can be measured first.
            List<UInt32> vcCal = new List<uint>();
            List<UInt32> vcCall = new List<UInt32>();

            int nType = m_excuteCodeS.m_vcExcuteCodes.Count();
            // dwNowStep stays 0 unless the last code in m_vcExcuteCodes is an assignment, in which
            // case it takes that assignment's destination ID.
            uint dwNowStep = 0;
            //最后一条为赋值时，取其目标变量
            if ((nType > 0) && (m_excuteCodeS.m_vcExcuteCodes[nType - 1].btExcuteCodeType == EnumExcuteCodeType.eExcu_Assign))
            {
                dwNowStep = m_excuteCodeS.m_vcExcuteCodes[nType - 1].m_hAssignDemo.dwDstVarID;
            }

            // 保存 0 1寄存器到 栈中
             PushOneStack(0,ref mvcExcution);
             // Registers 0 and 1 are pushed in that order, and each one's iRegAddr entry is set to
             // -1 right after its push. SetFunParam then receives two zero addresses for two
             // parameters.
             iRegAddr[0] = -1;
            PushOneStack(1,ref mvcExcution);
            iRegAddr[1] = -1;

            uint[] addr = { 0, 0 };
            SetFunParam(addr, 2, ref mvcExcution);

            vcCal.Clear();
            // vcCal first stores register 0 into dwNowStep through StmRegToVar. It then clears
            // bNeedStm on every mapping for dwNowStep, so the store loop below does not write that
            // variable again from an older register.
            StmRegToVar(false, m_excuteCodeS, 0, dwNowStep, 0,ref vcCal);
            for (int n = 0; n < varIDRefRegs.m_vcIDRefReg.Count; n++)
            {
                if (varIDRefRegs.m_vcIDRefReg[n].dwVarID == dwNowStep)
                {
                    varIDRefRegs.m_vcIDRefReg[n].bNeedStm = false; 
                }
            }
            // Pops run in reverse of the pushes, 1 then 0, and come before the bNeedStm stores.
            // Any mapping that names register 0 or 1 is therefore stored from the restored value.
            PopOne(1, ref vcCal);
            PopOne(0, ref vcCal);

            // Every mapping still flagged bNeedStm is written back and unflagged, so no stores are
            // pending in varIDRefRegs after this call. SetSwiCode then ends vcCal.
            for (int n = 0; n < varIDRefRegs.m_vcIDRefReg.Count; n++)
            {
                if (varIDRefRegs.m_vcIDRefReg[n].bNeedStm)
                {
                    StmRegToVar(false, m_excuteCodeS, 0, varIDRefRegs.m_vcIDRefReg[n].dwVarID, varIDRefRegs.m_vcIDRefReg[n].dwRegID, ref vcCal);
                    varIDRefRegs.m_vcIDRefReg[n].bNeedStm = false;
                }
            }
            SetSwiCode(ref vcCal);
            // JumpR receives vcCal's length in bytes, e.g. 6 words give 24. The jump word sits
            // directly in front of those words, and the CallFun words follow right after them.
            int icalSize = vcCal.Count() * 4;
            instCount = JumpR(icalSize); //计算需要跳过多少 个指令
            mvcExcution.Add(instCount);
            //将调用的函数保存到指令缓冲区
            for (int j = 0; j < vcCal.Count(); j++)
            {
                mvcExcution.Add(vcCal[j]);
            }
            vcCall.Clear();

            CallFun(ref vcCall);   //函数调用
            //把 vcCall里的内容加入   mvcExcution
            for (int j = 0; j < vcCall.Count(); j++)
            {
                mvcExcution.Add(vcCall[j]);
            }

        }

        /// <summary>
        /// Acts only for eFunPtr; any other function ID returns 1 with nothing emitted. A parameter
        /// count other than 1 shows a message and returns 0. Value types come from bits 20-23 of an
        /// ID, so 0x01300000 gives 3.
        /// </summary>
        public uint PtrFuction(ExcuteCodeS mExcuteCodeS,int nLoopIndex, FunctionDemo m_hFunDemo, ref List<UInt32> mvcExcution)
        {
            int iRegIndex_x = -1;
            int iRegIndex_y = -1;
            uint dwParamCount = 0;
            uint instCount, calPointer, HChangeCount = 0, bigX, smallY,temp;//

            uint btValueTypex = 0, btValueTypey = 0;
            uint dwNameID_x, dwNameID_y; //x表示目标操作数

            if (m_hFunDemo.dwFunNameID == (uint)PostFlagEnum.eFunPtr)
            {
                if (m_hFunDemo.dwParamCounts != 1)
                {
                    MessageBox.Show("Ptr-Param-Number Error!!!");
                    return 0;
                }
                else
                {
                    dwNameID_x = m_hFunDemo.dwDstVarID;
                    dwNameID_y = m_hFunDemo.mFunParam.m_vcFuncParam[0];
                    btValueTypex = dwNameID_x;
                    btValueTypex = ((btValueTypex & 0x00F00000) >> 20);

                    HChangeCount = 0;
                    // The source register is reused when varIDRefRegs already maps the ID.
                    // Otherwise LoadIDToReg emits the load and hands back the chosen register
                    // through iRegIndex_y.
                    iRegIndex_y = varIDRefRegs.GetIDRefRegIndex(dwNameID_y);
                    if (iRegIndex_y < 0)  //没找到则加载 
                    {
                        LoadIDToReg(mExcuteCodeS, nLoopIndex, dwNameID_y, false, ref iRegIndex_y, ref mvcExcution);
                    }
                  
                    iRegIndex_x = varIDRefRegs.GetIDRefRegIndex(dwNameID_x);
                    if (iRegIndex_x < 0) //没有找到
                    {
                        // A destination without a register gets a free one. I8 and Double pass
                        // true to GetFreeRegIndex, since these types span two registers, as the
                        // paired ClearReg calls in IFFuction show.
                        if (btValueTypex == (byte)TagValueType.eTagI8 || btValueTypex == (byte)TagValueType.eTagDouble)
                        {
                            iRegIndex_x = GetFreeRegIndex(true);
                        }
                        else
                        {
                            iRegIndex_x = GetFreeRegIndex(false);
                        }
                    }

                    // One 0xA4000000 word with the destination at bit 17, the source at bit 12,
                    // bit 11 set and width 3 for I8/Double or 2 otherwise. For registers 4 and 7
                    // and an I4 destination: 0xA4000000 | 0x2000000 | 0x80000 | 0x7000 | 0x800 =
                    // 0xA6087800.
                    instCount = 0;
                    instCount = 0xA4000000;
                    instCount |= (uint)(iRegIndex_x << 17);
                    instCount |= (uint)(iRegIndex_y << NEW_COL_OPTION);
                    instCount |= 1 << 11;
                     
                    if (btValueTypex == (byte)TagValueType.eTagI8 || btValueTypex == (byte)TagValueType.eTagDouble)
                    {
                        instCount |= 3 << 24;
                    }
                    else
                    {
                        instCount |= 2 << 24;
                    }
                    mvcExcution.Add(instCount);
               
                    // The destination mapping is created or overwritten to point at the register
                    // just written. bNeedStm becomes true unless the ID's top byte is 0x05, 0x0B,
                    // 0x03 or 0x02; flagged mappings are the ones AddFunCall stores back before a
                    // call.
                    VarIDRegID varIDRefReg = varIDRefRegs.GetVarIDRegIDByID(dwNameID_x);
                    if (varIDRefReg == null)
                    {
                        VarIDRegID tmpVarIDReg = new VarIDRegID(0);
                        tmpVarIDReg.dwVarID = dwNameID_x;
                        tmpVarIDReg.dwRegID = iRegIndex_x;
                        tmpVarIDReg.btvalType = (TagValueType)btValueTypex;
                        tmpVarIDReg.bNeedStm = false;
                      
                        //获得目标操作数高8位，判断目标操作数是不是需要存储的变量
                        dwNameID_x &= 0xFF000000;
                        if (0x05000000 != dwNameID_x &&
                            0x0B000000 != dwNameID_x &&
                            0x03000000 != dwNameID_x &&
                            0x02000000 != dwNameID_x)
                        {
                            tmpVarIDReg.bNeedStm = true;
                        }
                        varIDRefRegs.AddIDRefReg(tmpVarIDReg);
                    }
                    else
                    {
                        varIDRefReg.dwRegID = iRegIndex_x;
                        varIDRefReg.btvalType = (TagValueType)btValueTypex;
                        varIDRefReg.bNeedStm = false;
                        dwNameID_x &= 0xFF000000;
                        if (0x05000000 != dwNameID_x &&
                            0x0B000000 != dwNameID_x &&
                            0x03000000 != dwNameID_x &&
                            0x02000000 != dwNameID_x)
                        {
                            varIDRefReg.bNeedStm = true;
                        }

                    }

                    // dwNameID_x was masked to its top byte above, so the full destination ID is
                    // reread before the liveness test. A destination not needed later goes to
                    // ReMoveIDRefRegsByID, which also receives mvcExcution. The source register
                    // stays mapped here.
                    dwNameID_x = m_hFunDemo.dwDstVarID;
                    if (bNeedUseLater(mExcuteCodeS, nLoopIndex, dwNameID_x))
                    {
                    }
                    else
                    {

                        ReMoveIDRefRegsByID(dwNameID_x, mExcuteCodeS, nLoopIndex, ref mvcExcution);
                       
                    }
                }

            }
          



            return 1;
        }
        /// <summary>
        /// Handles eFunIF with exactly 3 parameters; any other count shows a message and returns 0,
        /// and other function IDs return 1 with nothing emitted. The move of m_vcFuncParam[2] into
        /// the destination register goes to the main stream. The move of m_vcFuncParam[1] is built
        /// in vcFalseInst, and TranIFToInst combines both with the condition register.
        /// </summary>
        public uint IFFuction(ExcuteCodeS mExcuteCodeS,int nLoopIndex, FunctionDemo m_hFunDemo, ref List<UInt32> mvcExcution)
        {
            int iRegIndex_x = -1;
            int iRegIndex_y = -1;
            int iRegIndex_z = -1;
            int iRegIndex_cond = -1;
            uint instCount, calPointer, HChangeCount = 0, bigX, smallY;//

            uint btValueTypex = 0, btValueTypey = 0, btValueTypez=0;
            uint dwNameID_x, dwNameID_y,dwNameID_z;  //x存储操作数

            if (m_hFunDemo.dwFunNameID == (uint)PostFlagEnum.eFunIF)
            {
                if (m_hFunDemo.dwParamCounts != 3)
                {
                    MessageBox.Show("IF-Param-Number Error!!!");
                    return 0;
                }
                else
                {
                    //测试公式 IF(1,1.7,2)
                    bool b_compliteflagForValue1 = false; 
                    bool b_compliteflagForValue2 = false;

                    //取出需要判断的条件
                     uint dstvar = m_hFunDemo.mFunParam.m_vcFuncParam[0];
                    //参数2
                     uint constDouble = m_hFunDemo.mFunParam.m_vcFuncParam[1];
                    //参数3
                     uint constLong = m_hFunDemo.mFunParam.m_vcFuncParam[2];

                     dwNameID_x = m_hFunDemo.dwDstVarID;

                     // The names cross: dwNameID_y is m_vcFuncParam[2] and dwNameID_z is
                     // m_vcFuncParam[1]. Below, iRegIndex_x holds dwNameID_y's register and
                     // iRegIndex_y the destination's. For IF(1,1.7,2), y is the ID of 2 and z the
                     // ID of 1.7.
                     dwNameID_y = constLong;
                     dwNameID_z = constDouble;


                     btValueTypex = dwNameID_x;
                     btValueTypey = dwNameID_y;
                     btValueTypez = dwNameID_z;

                    //取出类型位
                     btValueTypex = ((btValueTypex & 0x00F00000) >> 20);
                     btValueTypey = ((btValueTypey & 0x00F00000) >> 20);
                     btValueTypez = ((btValueTypez & 0x00F00000) >> 20);

                    // When the value already sits in a register, the type recorded for it in
                    // varIDRefRegs replaces the one from the ID bits. A fresh load keeps the ID's
                    // type.
                    iRegIndex_x = varIDRefRegs.GetIDRefRegIndex(dwNameID_y);
                    if (iRegIndex_x < 0)
                    {
                        LoadIDToReg(mExcuteCodeS, nLoopIndex, dwNameID_y, false, ref iRegIndex_x, ref mvcExcution);
                    }
                    else
                    {
                        btValueTypey = (byte)varIDRefRegs.GetIDRefValueTypeByID(dwNameID_y);
                    }
         
                    //目标操作数类型不一致，进行类型转换
                    if (btValueTypex != btValueTypey)
                    {
                        // CastWitdth receives the register by ref and can replace the index, and
                        // every later use reads the updated value. b_compliteflagForValue1 records
                        // that cast code was emitted.
                        CastWitdth(ref iRegIndex_x, btValueTypex, btValueTypey, ref mvcExcution);
                        b_compliteflagForValue1 = true;
                    }

                    // An unmapped destination is loaded with its current value, so its register is
                    // known before the move word is built. The width field then follows the
                    // destination's type, not the source's.
                    iRegIndex_y = varIDRefRegs.GetIDRefRegIndex(dwNameID_x);
                    if (iRegIndex_y < 0)
                    {
                        LoadIDToReg(mExcuteCodeS, nLoopIndex, dwNameID_x, false, ref iRegIndex_y, ref mvcExcution);
                    }
                    instCount = 0xA0000000;

                    // Types not listed here leave the width field at bits 24-25 at 0.
                    if (btValueTypex == (byte)TagValueType.eTagI1 ||
                        btValueTypex == (byte)TagValueType.eTagI2 ||
                        btValueTypex == (byte)TagValueType.eTagB1 ||
                        btValueTypex == (byte)TagValueType.eTagI4 ||
                        btValueTypex == (byte)TagValueType.eTagU2 ||
                        btValueTypex == (byte)TagValueType.eTagU4 ||
                        btValueTypex == (byte)TagValueType.eTagFloat)
                    {
                        instCount |= 2 << 24;
                    }
                    else if (btValueTypex == (byte)TagValueType.eTagI8 || btValueTypex == (byte)TagValueType.eTagDouble)
                    {
                        instCount |= 3 << 24;
                    }
                    instCount |= (uint)(iRegIndex_y << 17);
                    instCount |= (uint)(iRegIndex_x << NEW_COL_OPTION);
                    instCount |= 1 << 10;
                    //移动指令
                    mvcExcution.Add(instCount);

                    //假值的指令单独存放
                    List<UInt32> vcFalseInst = new List<UInt32>();
                    // The load, cast and move for m_vcFuncParam[1] all go into vcFalseInst instead
                    // of mvcExcution. They reach the output only through TranIFToInst.
                    iRegIndex_z = varIDRefRegs.GetIDRefRegIndex(dwNameID_z);
                    if (iRegIndex_z < 0)
                    {
                        LoadIDToReg(mExcuteCodeS, nLoopIndex, dwNameID_z, false, ref iRegIndex_z, ref vcFalseInst);
                    }
                    else
                    {
                        btValueTypez = (byte)varIDRefRegs.GetIDRefValueTypeByID(dwNameID_z);
                    }


                    //类型转换
                    if (btValueTypex != btValueTypez)
                    {
                     
                        CastWitdth(ref iRegIndex_z, btValueTypex, btValueTypez, ref vcFalseInst);
                        b_compliteflagForValue2 = true;
                    }


                    instCount = 0xA0000000;
                    if (btValueTypex == (byte)TagValueType.eTagI1 ||
                        btValueTypex == (byte)TagValueType.eTagI2 ||
                        btValueTypex == (byte)TagValueType.eTagB1 ||
                        btValueTypex == (byte)TagValueType.eTagI4 ||
                        btValueTypex == (byte)TagValueType.eTagU2 ||
                        btValueTypex == (byte)TagValueType.eTagU4 ||
                        btValueTypex == (byte)TagValueType.eTagFloat)
                    {
                        instCount |= 2 << 24;
                    }
                    else if (btValueTypex == (byte)TagValueType.eTagI8 || btValueTypex == (byte)TagValueType.eTagDouble)
                    {
                        instCount |= 3 << 24;
                    }
                    instCount |= (uint)(iRegIndex_y << 17);
                    instCount |= (uint)(iRegIndex_z << NEW_COL_OPTION);
                    instCount |= 1 << 10;//
                    //移动指令
                    vcFalseInst.Add(instCount);

                    //判断条件的值，不存在则加载
                    iRegIndex_cond = varIDRefRegs.GetIDRefRegIndex(dstvar);
                    if (iRegIndex_cond < 0)
                    {
                        LoadIDToReg(mExcuteCodeS, nLoopIndex, dstvar, false, ref iRegIndex_cond, ref mvcExcution);
                    }

                    // Register 26 is loaded with 0 and passed to TranIFToInst as 0x1A, which is
                    // 26, along with the condition register. The condition load above lands in the
                    // main stream before this word.
                    instCount = LoadAddressToRReg(26, 0x00);
                    mvcExcution.Add(instCount);

                    TranIFToInst(iRegIndex_cond, 0x1A, ref mvcExcution, vcFalseInst);

                    // The destination now maps to iRegIndex_y, the register both moves write, with
                    // the destination's type and the same top-byte rule for bNeedStm.
                    VarIDRegID varIDRefReg = varIDRefRegs.GetVarIDRegIDByID(dwNameID_x);
                    if (varIDRefReg == null)
                    {
                        //确保变量表中 只能存在一次该寄存器
                        VarIDRegID tmpVarIDReg = new VarIDRegID(0);
                        tmpVarIDReg.dwVarID = dwNameID_x;
                        tmpVarIDReg.dwRegID = iRegIndex_y;
                        tmpVarIDReg.btvalType = (TagValueType)btValueTypex;
                        tmpVarIDReg.bNeedStm = false;
                        // From here on dwNameID_x holds only its top byte until the destination ID
                        // is restored for the liveness test.
                        dwNameID_x &= 0xFF000000; ;
                        if (0x05000000 != dwNameID_x &&
                            0x0B000000 != dwNameID_x &&
                            0x03000000 != dwNameID_x &&
                            0x02000000 != dwNameID_x)
                        {
                            tmpVarIDReg.bNeedStm = true;
                        }
                        varIDRefRegs.AddIDRefReg(tmpVarIDReg);
                    }
                    else
                    {
                        varIDRefReg.dwRegID = iRegIndex_y;
                        varIDRefReg.btvalType = (TagValueType)btValueTypex;
                        varIDRefReg.bNeedStm = false;
                        dwNameID_x &= 0xFF000000; ;
                        if (0x05000000 != dwNameID_x &&
                            0x0B000000 != dwNameID_x &&
                            0x03000000 != dwNameID_x &&
                            0x02000000 != dwNameID_x)
                        {
                            varIDRefReg.bNeedStm = true;
                        }

                    }

                    // The top-byte mask above changed dwNameID_x, so the full destination ID is
                    // restored before bNeedUseLater is asked.
                    dwNameID_x = m_hFunDemo.dwDstVarID;
                    if (bNeedUseLater(mExcuteCodeS, nLoopIndex, dwNameID_x))
                    {
                    }
                    else
                    {
                        ReMoveIDRefRegsByID(dwNameID_x, mExcuteCodeS, nLoopIndex, ref mvcExcution);
                     
                    }

                    // For each operand, with or without a cast, the mapping is removed and the
                    // register that held it is cleared. For I8 or Double the following register is
                    // cleared too. For the m_vcFuncParam[1] operand that register is iRegIndex_z
                    // after any cast.
                    if (b_compliteflagForValue1)
                    {
                        ReMoveIDRefRegsByID(dwNameID_y, mExcuteCodeS, nLoopIndex, ref mvcExcution);
                        if (btValueTypey == (byte)TagValueType.eTagI8 ||
                            btValueTypey == (byte)TagValueType.eTagDouble)
                        {
                            ClearReg(iRegIndex_x);
                            ClearReg(iRegIndex_x + 1);
                        }
                        else
                        {
                            ClearReg(iRegIndex_x);
                        }
                    }
                    else
                    {
                        ReMoveIDRefRegsByID(dwNameID_y, mExcuteCodeS, nLoopIndex, ref mvcExcution);  //该常量的寄存器
                        if (btValueTypey == (byte)TagValueType.eTagI8 ||
                            btValueTypey == (byte)TagValueType.eTagDouble)
                        {
                            ClearReg(iRegIndex_x);
                            ClearReg(iRegIndex_x + 1);
                        }
                        else
                        {
                            ClearReg(iRegIndex_x);
                        }

                    }

                    if (b_compliteflagForValue2)
                    {
                        ReMoveIDRefRegsByID(dwNameID_z, mExcuteCodeS, nLoopIndex, ref mvcExcution);  //该常量的寄存器
                        if (btValueTypez == (byte)TagValueType.eTagI8 ||
                           btValueTypez == (byte)TagValueType.eTagDouble)
                        {
                            ClearReg(iRegIndex_z);
                            ClearReg(iRegIndex_z + 1);
                        }
                        else
                        {
                            ClearReg(iRegIndex_z);
                        }

                    }
                    else
                    {
                        ReMoveIDRefRegsByID(dwNameID_z, mExcuteCodeS, nLoopIndex, ref mvcExcution);  //该常量的寄存器
                        if (btValueTypez == (byte)TagValueType.eTagI8 ||
                             btValueTypez == (byte)TagValueType.eTagDouble)
                        {
                            ClearReg(iRegIndex_z);
                            ClearReg(iRegIndex_z + 1);
                        }
                        else
                        {
                            ClearReg(iRegIndex_z);
                        }

                    }

                    // The condition keeps its register only if it is used later; it is then
                    // registered with its ID-bit type and the top-byte bNeedStm rule. Otherwise
                    // its mapping is removed and iRegIndex_cond alone is cleared.
                    dwNameID_x = m_hFunDemo.mFunParam.m_vcFuncParam[0];
                    if (bNeedUseLater(mExcuteCodeS, nLoopIndex, dwNameID_x))
                    {
                        //登记该寄存器
                        VarIDRegID varIDRefReg1 = varIDRefRegs.GetVarIDRegIDByID(dwNameID_x);
                        if (varIDRefReg1 == null)
                        {
                            VarIDRegID tmpVarIDReg = new VarIDRegID(0);
                            tmpVarIDReg.dwVarID = dwNameID_x;
                            tmpVarIDReg.dwRegID = iRegIndex_cond;
                            tmpVarIDReg.btvalType = (TagValueType)((dwNameID_x & 0x00F00000) >> 20);
                            tmpVarIDReg.bNeedStm = false;
                            dwNameID_x &= 0xFF000000;
                            if (0x05000000 != dwNameID_x &&
                                0x0B000000 != dwNameID_x &&
                                 0x03000000 != dwNameID_x &&
                            0x02000000 != dwNameID_x)
                            {
                                tmpVarIDReg.bNeedStm = true;
                            }
                            varIDRefRegs.AddIDRefReg(tmpVarIDReg);
                        }
                        else
                        {
                            varIDRefReg1.dwRegID = iRegIndex_cond;
                            varIDRefReg1.btvalType = (TagValueType)((dwNameID_x & 0x00F00000) >> 20);
                            varIDRefReg1.bNeedStm = false;
                            dwNameID_x &= 0xFF000000;
                            if (0x05000000 != dwNameID_x &&
                                0x0B000000 != dwNameID_x &&
                                 0x03000000 != dwNameID_x &&
                            0x02000000 != dwNameID_x)
                            {
                                varIDRefReg1.bNeedStm = true;
                            }

                        }
                    }
                    else
                    {
                        ReMoveIDRefRegsByID(dwNameID_x, mExcuteCodeS, nLoopIndex, ref mvcExcution);
                        ClearReg(iRegIndex_cond);
                        
                    }



                }
            }            
            return 1;
        }



        /// <summary>
        /// Emits a call to the multi-parameter MAX/MIN routine for 2 to 15 parameters and returns 1.
        /// Any other count shows a message and returns 0 with nothing emitted.
        /// </summary>
        public uint MaxMinFuction(ExcuteCodeS mExcuteCodeS,int nLoopIndex, FunctionDemo m_hFunDemo, ref List<uint> mvcExcution)
        {
            // Rejecting 16 or more keeps nTempMaxCount at most 17, so the mask of bits 0 to 16
            // stays below the register field at bit 17 in the 0xDC and 0xD8 words.
            if (m_hFunDemo.dwParamCounts >= 16)
            {
                MessageBox.Show("MaxMinFuction-Param-Number should < 16 !");
                return 0;
            }
            else if (m_hFunDemo.dwParamCounts < 2)
            {
                MessageBox.Show("MaxMinFuction-Param-Number should >= 2 !");
                return 0;
            }
            else
            {//调用多参数列表版本的最大最小值计算函数
                //最多接收16个参数


                int iMinReg = 0;
                uint dwMask = 0, temp, iComCount = 0;
                uint btValueType, dwValueType, dwNameIDTemp; 
                uint instCount = 0;

                // Registers bracketed around the call: parameter count plus 2, with registers 0
                // and 1 holding type and count and parameters starting at 2, and never fewer than
                // 5. 3 parameters give 5 registers, mask 0x1F, iMinReg 4; 10 give 12, mask 0xFFF,
                // iMinReg 11.
                int nTempMaxCount = (int)m_hFunDemo.dwParamCounts + 2;
                if (nTempMaxCount < 5)
                {
                    nTempMaxCount = 5; //至少申请5个寄存器
                }
                for (int j = 0; j < nTempMaxCount; j++)
                {
                    dwMask = (uint)(dwMask | ((1 << j)));
                    iMinReg = j;
                }
                // The 0xDC000000 word on register 29 with this mask comes before the call; each
                // branch below ends with the 0xD8000000 word and the same mask.
                instCount = 0xDC000000;
                instCount |= 29 << 17;
                instCount |= dwMask;
                mvcExcution.Add(instCount);

                btValueType = 0;
                dwValueType = 0;
                bool bSameType = true;
                // Types are normalised before comparing: I1, I2 and I4 all count as I4, so mixing
                // them still counts as one type. Any other type, such as U2 or Float, must match
                // the first parameter exactly. The loop stops at the first mismatch.
                for (int j = 0; j < m_hFunDemo.dwParamCounts; j++)//存储类型
                {
                    dwValueType = m_hFunDemo.mFunParam.m_vcFuncParam[j];
                    dwValueType = ((dwValueType & 0x00F00000) >> 20);
                    switch (dwValueType)
                    {
                        case (uint)TagValueType.eTagI1:
                        case (uint)TagValueType.eTagI2:
                        case (uint)TagValueType.eTagI4:
                            dwValueType = (uint)TagValueType.eTagI4;
                            break;
                        case (uint)TagValueType.eTagI8:
                            dwValueType = (uint)TagValueType.eTagI8;
                            break;
                        default:
                            break;
                    }
                    if (j == 0)
                    {
                        btValueType = dwValueType;
                    }
                    else if (dwValueType != btValueType)
                    {
                        bSameType = false;
                        break;
                    }

                }

                // After normalisation only I4 reaches the I1/I2/I4 case, giving 2. U2 gives 1, U4
                // gives 3 and Float gives 4; I8, Double, other types or mixed types give 0. I2
                // with I4 gives 2, while I4 with Float gives 0.
                uint dwCalType = 0;
                if (bSameType)//类型一样，定下来使用哪一种MAX
                {
                    switch (btValueType)
                    {
                        case (uint)TagValueType.eTagI1:
                        case (uint)TagValueType.eTagI2:
                        case (uint)TagValueType.eTagI4:
                            dwCalType = 2;
                            break;
                        case (uint)TagValueType.eTagU2:
                            dwCalType = 1;
                            break;
                        case (uint)TagValueType.eTagFloat:
                            dwCalType = 4;
                            break;
                        case (uint)TagValueType.eTagU4:
                            dwCalType = 3;
                            break;
                        default:
                            dwCalType = 0;
                            break;
                    }
                }
                else
                {
                    //强制转换模式
                    dwCalType = 0;
                }

                //参数个数写入1号寄存器，计算类型写入0号寄存器
                LoadNumberToReg(m_hFunDemo.dwParamCounts, 1, ref mvcExcution);
                LoadNumberToReg(dwCalType, 0, ref mvcExcution);


                //参数项从2号寄存器起依次写入
                for (int j = 0; j < m_hFunDemo.dwParamCounts; j++)
                {

                    // Each parameter's ID word itself is loaded, starting at register 2, so the
                    // third parameter (j = 2) lands in register 4 and the last in register count +
                    // 1.
                    LoadNumberToReg(m_hFunDemo.mFunParam.m_vcFuncParam[j], j + 2, ref mvcExcution);
                }
                //将指令函数写入指令
                SetFunSwi(m_hFunDemo.dwFunNameID, ref mvcExcution);
                #region 下面是将运算出来的最大 或 最小值 保存到计算寄存器
                dwNameIDTemp = m_hFunDemo.dwDstVarID;
                int iTempReg = -1;
                // The result register is searched from iMinReg + 1 upward, above every register
                // the closing 0xD8 word restores, so that restore cannot overwrite the result.
                iTempReg = GetFreeRegIndexWithStartReg(true, iMinReg + 1);
                int iLoadReg = 0, iMoveReg = 0;
                // MAX makes register 0 the load register and 1 the move register; MIN swaps them.
                // Any other function ID leaves both at 0.
                if (m_hFunDemo.dwFunNameID == (uint)PostFlagEnum.eFunMAX)
                {
                    iLoadReg = 0;
                    iMoveReg = 1;
                }
                else if (m_hFunDemo.dwFunNameID == (uint)PostFlagEnum.eFunMIN)
                {
                    iLoadReg = 1;
                    iMoveReg = 0;
                }
                // Same-type path. 1048575 goes into the load register, and the move register goes
                // to register 2 (1 << 18 is 2 in the bit-17 field). Register 2 is then paired with
                // the load register in a 0x40000000 word and, after 4 is loaded, in a 0x08000000
                // word. Finally an 0xA4000000 word with bit 11 puts iTempReg at bit 17 and
                // register 2 at bit 12 (1 << 13).
                if (dwCalType != 0)
                {
                    LoadNumberToReg(1048575, (int)iLoadReg, ref mvcExcution);
                    #region 下面的DCX是由C重复去与得到的
                    instCount = 0xA0000000;
                    instCount |= 1 << 18;
                    instCount |= (uint)(iMoveReg << NEW_COL_OPTION);
                    instCount |= 2 << 24;
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    instCount = 0x40000000;
                    instCount |= 2 << 24;
                    instCount |= 1 << 18;
                    instCount |= (uint)(iLoadReg << 12);
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    LoadNumberToReg(4, (int)iLoadReg, ref mvcExcution);
                    instCount = 0x08000000;
                    instCount |= 2 << 24;
                    instCount |= 1 << 18;
                    instCount |= (uint)(iLoadReg << 12);
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    instCount = 0xA4000000;
                    instCount |= 2 << 24;
                    instCount |= (uint)(iTempReg << 17);
                    instCount |= 1 << 13;
                    instCount |= 1 << 11;
                    mvcExcution.Add(instCount);
                    dwValueType = dwNameIDTemp;
                    dwValueType = ((dwValueType & 0x00F00000) >> 20);
                    // A calc type of 2 casts from I4 and a calc type of 1 from U2 into the
                    // destination's type. For calc types 3 and 4 no cast word is emitted here.
                    if (dwCalType == 2)
                    {
                        CastWitdth(ref iTempReg, dwValueType, (uint)TagValueType.eTagI4, ref mvcExcution);
                    }
                    else if (dwCalType == 1)
                    {
                        CastWitdth(ref iTempReg, dwValueType, (uint)TagValueType.eTagU2, ref mvcExcution);
                    }
                    #endregion
                    ///下面的DCX是通过C重复计算得到的
                    temp = 0;
                    instCount = 0xD8000000;
                    for (int j = 0; j < nTempMaxCount; j++)
                    {
                        temp = (uint)(temp | ((1 << j)));
                    }
                    instCount |= 29 << 17;
                    instCount |= temp;
                    mvcExcution.Add(instCount);

                }
                else
                {
                    // Mixed-type path. The first three steps match the same-type path, then the
                    // move register goes to register 4 (1 << 19 is 4 at bit 17). 15728640 is
                    // paired with register 4 in a 0x40000000 word.
                    LoadNumberToReg(1048575, (int)iLoadReg, ref mvcExcution);
                    #region 下面的DCX是由C重复去与得到的
                    instCount = 0xA0000000;
                    instCount |= 1 << 18;
                    instCount |= (uint)(iMoveReg << NEW_COL_OPTION);
                    instCount |= 2 << 24;
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    instCount = 0x40000000;
                    instCount |= 2 << 24;
                    instCount |= 1 << 18;
                    instCount |= (uint)(iLoadReg << 12);
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    LoadNumberToReg(4, (int)iLoadReg, ref mvcExcution);
                    instCount = 0x08000000;
                    instCount |= 2 << 24;
                    instCount |= 1 << 18;
                    instCount |= (uint)(iLoadReg << 12);
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    instCount = 0xA0000000;
                    instCount |= 1 << 19;
                    instCount |= (uint)(iMoveReg << NEW_COL_OPTION);
                    instCount |= 2 << 24;
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    LoadNumberToReg(15728640, (int)iLoadReg, ref mvcExcution);
                    instCount = 0x40000000;
                    instCount |= 2 << 24;
                    instCount |= 1 << 19;
                    instCount |= (uint)(iLoadReg << 12);
                    instCount |= 1 << 10;
                    mvcExcution.Add(instCount);

                    #endregion

                    dwValueType = dwNameIDTemp;
                    dwValueType = ((dwValueType & 0x00F00000) >> 20);
                    // DoDataTypeCmpInst receives the load register, registers 4 and 2 as prepared
                    // above, and iTempReg as the result register.
                    DoDataTypeCmpInst(iLoadReg, 4, 2, iTempReg, ref mvcExcution);

                    ///下面的DCX是通过C重复计算得到的

                    
                    temp = 0;
                    instCount = 0xD8000000;
                    for (int j = 0; j < nTempMaxCount; j++)
                    {
                        temp = (uint)(temp | ((1 << j)));
                    }
                    instCount |= 29 << 17;
                    instCount |= temp;
                    mvcExcution.Add(instCount);
                }

                #endregion

                //将计算得到的数，存储到变量 对应的 寄存器中
                #region 下面是将运算结果发送到对应的寄存器
                dwValueType = dwNameIDTemp;
                // The result mapping follows the same rule as PtrFuction and IFFuction: it points
                // at iTempReg with the destination's ID-bit type, and bNeedStm is set unless the
                // top byte is 0x05, 0x0B, 0x03 or 0x02.
                dwValueType = ((dwValueType & 0x00F00000) >> 20);
                // 存储寄存器
                VarIDRegID varIDRefReg = varIDRefRegs.GetVarIDRegIDByID(dwNameIDTemp);
                if (varIDRefReg == null)
                {
                    //确保变量表中 只能存在一次该寄存器
                    VarIDRegID tmpVarIDReg = new VarIDRegID(0);
                    tmpVarIDReg.dwVarID = dwNameIDTemp;
                    tmpVarIDReg.dwRegID = iTempReg;
                    tmpVarIDReg.btvalType = (TagValueType)dwValueType;
                    tmpVarIDReg.bNeedStm = false;
                    dwNameIDTemp &= 0xFF000000; ;
                    if (0x05000000 != dwNameIDTemp &&
                        0x0B000000 != dwNameIDTemp &&
                        0x03000000 != dwNameIDTemp &&
                            0x02000000 != dwNameIDTemp)
                    {
                        tmpVarIDReg.bNeedStm = true;
                    }
                    varIDRefRegs.AddIDRefReg(tmpVarIDReg);
                }
                else
                {
                    varIDRefReg.dwRegID = iTempReg;
                    varIDRefReg.btvalType = (TagValueType)dwValueType;
                    varIDRefReg.bNeedStm = false;
                    dwNameIDTemp &= 0xFF000000; ;
                    if (0x05000000 != dwNameIDTemp &&
                        0x0B000000 != dwNameIDTemp &&
                             0x03000000 != dwNameIDTemp &&
                            0x02000000 != dwNameIDTemp)
                    {
                        varIDRefReg.bNeedStm = true;
                    }

                }
                #endregion
                //不再使用的寄存器释放掉
                dwNameIDTemp = m_hFunDemo.dwDstVarID;
                // dwNameIDTemp was cut to its top byte above and has been reloaded. A destination
                // that bNeedUseLater reports as unused has its mapping removed through
                // ReMoveIDRefRegsByID.
                if (bNeedUseLater(mExcuteCodeS, nLoopIndex, dwNameIDTemp))
                {
                }
                else
                {

                    ReMoveIDRefRegsByID(dwNameIDTemp, mExcuteCodeS, nLoopIndex, ref mvcExcution);
                     
                }
            }
            return 1;
        }

      

    }
}
