/*
 * Assigns variable ID ranges and writes the bus-message and variable ID tables out as text lines.
 * It filters typed characters in the control's input boxes and keeps the root folder, the project
 * folder and the step (.njob) or DBC (.dbc) file lists in step with the disk. It also validates
 * the start step index and sets the button tooltips. Most variable collections are read from
 * mainForm. The folder methods share m_strRootPath, m_strProjectName, m_listHistoryProject and the
 * file lists, and call autoSaveProjectInfo once the project name is settled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace PridaLix
{
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Lays out the ID space for the variables that have no memory flag, section by section,
        /// and records each section's start and end on mainForm. It also stores a matching offset
        /// in mFileProsAndIndex, which is always the section's start ID times 4. The DBC section
        /// starts at the caller's ID and ends wherever TransSubMsgToSubPackTSNew leaves the
        /// counter. The later sections start at fixed IDs, so the counter is overwritten no matter
        /// how far the previous section went. Each section must therefore end below the next fixed
        /// start. On return the caller's counter holds 19896 and dwDBCEndID holds the end of the
        /// DBC section.
        /// </summary>
        private void SetNoMemoryVarID(ref FileProsAndIndex mFileProsAndIndex, ref uint dwGlbalIDNoMemIn, ref uint dwDBCEndID)
        {
            MsgSubPackTS busSubPackTS = mainForm.m_BusSubPackTS;
            ConstomVarS addConstomVarS = mainForm.m_AddConstomVarS;
            MsgSubPackTAddS msgSubPackTAddS = mainForm.m_MsgSubPackTAddS;
            VirtualDBCSwitchVarS dBCVirSwitch = mainForm.m_vcDBCVirSwitch;
            // The offset is four times the start ID. For example, a start ID of 1000 gives an
            // offset of 4000.
            mFileProsAndIndex.nDBCValueOffset = dwGlbalIDNoMemIn * 4;
            mainForm.m_dwDBCVarBeginID = dwGlbalIDNoMemIn;
            // The clear range begins at the first DBC ID and ends at 19896, which is set below.
            mainForm.m_dwClearBeginID = dwGlbalIDNoMemIn;
            // Passes the counter by reference, so the call returns the counter moved past the last
            // DBC variable ID it assigned.
            msgSubPackTAddS.TransSubMsgToSubPackTSNew(ref busSubPackTS, dBCVirSwitch, ref dwGlbalIDNoMemIn, mainForm.m_btDBCTransMode);
            dwDBCEndID = dwGlbalIDNoMemIn;
            mainForm.m_dwDBCVarCntID = dwGlbalIDNoMemIn;
            // The intermediate section starts at a fixed ID, whatever the DBC section reached. Its
            // offset is 17384 * 4 = 69536.
            dwGlbalIDNoMemIn = 17384;
            mFileProsAndIndex.nInMediateOffset = dwGlbalIDNoMemIn * 4;
            mainForm.m_dwInterMediateVarBeginID = dwGlbalIDNoMemIn;
            // SetInterMediateVarID advances the counter, and the value it returns becomes the
            // intermediate end ID.
            mainForm.SetInterMediateVarID(ref dwGlbalIDNoMemIn);
            mainForm.m_dwInterMediateVarCntID = dwGlbalIDNoMemIn;
            // The run stack starts at 17896, with offset 71584. No call fills this section.
            dwGlbalIDNoMemIn = 17896;
            mainForm.m_dwRunStackBeginID = dwGlbalIDNoMemIn;
            mFileProsAndIndex.nRunStackOffset = dwGlbalIDNoMemIn * 4;
            // The run stack end is fixed at 128 IDs past its start: 17896 + 128 = 18024.
            mainForm.m_dwRunStackCntID = 128 + mainForm.m_dwRunStackBeginID;
            // Custom variables start at 18896, with offset 75584. Both m_dwCustomValueID and
            // m_dwCustomVarBeginID receive that start.
            dwGlbalIDNoMemIn = 18896;
            mFileProsAndIndex.nCustomOffset = dwGlbalIDNoMemIn * 4;
            mainForm.m_dwCustomValueID = dwGlbalIDNoMemIn;
            mainForm.m_dwCustomVarBeginID = dwGlbalIDNoMemIn;
            // m_bResetStep is passed through to SetVarID along with the counter, which the call
            // advances past the last custom ID.
            addConstomVarS.SetVarID(ref dwGlbalIDNoMemIn, m_bResetStep);
            mainForm.m_dwCustomVarCntID = dwGlbalIDNoMemIn;
            // 19896 closes the clear range and gives the image offset, 19896 * 4 = 79584.
            dwGlbalIDNoMemIn = 19896;
            mainForm.m_dwClearEndID = dwGlbalIDNoMemIn;
            mFileProsAndIndex.nImageOffset = dwGlbalIDNoMemIn * 4;
        }

        /// <summary>
        /// Rewrites the DBC message dump from scratch, with one line per entry in m_vcMsgSubPackT.
        /// Each line has a 1-based index, the variable and message IDs, the names, the multiplex
        /// fields and, for write messages, the write value.
        /// </summary>
        private void WriteDBCStructToTxt()
        {
            ClearDBCMsg();
            MsgSubPackTS busSubPackTS = mainForm.m_BusSubPackTS;
            string strText;
            string strValue = "";
            bool bIsWrite = false;
            for (int i = 0; i < busSubPackTS.m_vcMsgSubPackT.Count; i++)
            {
                bIsWrite = false;
                uint dwVarID = busSubPackTS.m_vcMsgSubPackT[i].m_dwVarID;
                // If the top bit of the message ID is set, the entry is treated as a write
                // message. For example, 0x80000010 counts as a write and 0x00000010 does not.
                if ((busSubPackTS.m_vcMsgSubPackT[i].m_dwMsgID & 0x80000000) > 0)
                {
                    bIsWrite = true;
                }
                // Only the switch name is trimmed of NUL characters. m_vcchName and
                // m_vcchUniqueName are converted as they are, so any NUL padding in them ends up
                // in the text.
                strText = "Index: " + (i + 1).ToString() + " VarID: " + busSubPackTS.m_vcMsgSubPackT[i].m_dwVarID.ToString() + " MsgID: " + busSubPackTS.m_vcMsgSubPackT[i].m_dwMsgID.ToString() + " VarName: " + (new string(busSubPackTS.m_vcMsgSubPackT[i].m_vcchName));
                strValue = new string(busSubPackTS.m_vcMsgSubPackT[i].m_vcSwitchName);
                // Trims NUL characters from both ends, so a zero-padded name such as "Sw\0\0"
                // prints as "Sw".
                strValue = strValue.Trim("\0".ToCharArray());
                strText = strText + " SwitchName: " + strValue + " MultiPlexID: " + busSubPackTS.m_vcMsgSubPackT[i].m_dwMultiPlexID.ToString();
                strText += " MultiPlexValue: " + busSubPackTS.m_vcMsgSubPackT[i].m_dwMultiPlexValue.ToString();
                if (bIsWrite)
                {
                    UInt32 u32V = 0;
                    // Reads only the first four bytes of the write buffer as a UInt32 in the
                    // machine's byte order. On a little-endian machine, bytes 01 00 00 00 print as
                    // 1. The buffer must hold at least four bytes, or BitConverter throws.
                    u32V = BitConverter.ToUInt32(busSubPackTS.m_vcMsgSubPackT[i].m_vcbtFullMsgWrite, 0);
                    strText = strText + " WriteMsg: " + u32V.ToString();
                }
                strText = strText + " UniqueName: " + new string(busSubPackTS.m_vcMsgSubPackT[i].m_vcchUniqueName);
                WriteDBCMsg(strText);
            }
        }

        /// <summary>
        /// Rewrites the variable ID listing from scratch in four groups, in this order: DBC
        /// variables, intermediate variables, custom variables and constant system variables. Each
        /// line shows both the full ID and the ID masked to its low 20 bits.
        /// </summary>
        private void WriteVarIDToText()
        {
            ClearVarText();
            MsgSubPackTS busSubPackTS = mainForm.m_BusSubPackTS;
            ConstomVarS addConstomVarS = mainForm.m_AddConstomVarS;
            MsgSubPackTAddS msgSubPackTAddS = mainForm.m_MsgSubPackTAddS;
            VirtualDBCSwitchVarS dBCVirSwitch = mainForm.m_vcDBCVirSwitch;
            var sysVarList = mainForm.m_vcSysVar;

            uint dwVarID = 0;
            string strVarText = " ";
            for (int i = 0; i < busSubPackTS.m_vcMsgSubPackT.Count; i++)
            {
                dwVarID = busSubPackTS.m_vcMsgSubPackT[i].m_dwVarID;
                // The mask keeps the low 20 bits, so 0x80000123 becomes 0x123 (291). The full ID
                // is still printed beside it.
                dwVarID &= 0xfffff;//去掉内存标志
                strVarText = " DBCVar: " + (new string(busSubPackTS.m_vcMsgSubPackT[i].m_vcchName)) + " ID: " + busSubPackTS.m_vcMsgSubPackT[i].m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                WriteVarText(strVarText);
            }

            InterMediateVarS interMediateVarS = mainForm.m_InterMediateVarS;
            // m_vcInterMediateVars is an array, so it is walked by Length rather than Count.
            for (int i = 0; i < interMediateVarS.m_vcInterMediateVars.Length; i++)
            {
                dwVarID = interMediateVarS.m_vcInterMediateVars[i].m_dwVarID;
                dwVarID &= 0xfffff;//去掉内存标志
                strVarText = " InterMediateVar: " + (new string(interMediateVarS.m_vcInterMediateVars[i].m_vcchName)) + " ID: " + interMediateVarS.m_vcInterMediateVars[i].m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                WriteVarText(strVarText);
            }
            for (int i = 0; i < addConstomVarS.m_vcConstomVar.Count; i++)
            {
                // Only these four source kinds are listed. A custom entry with any other
                // m_btVarSrc produces no line.
                if (addConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                {
                    dwVarID = addConstomVarS.m_vcConstomVar[i].m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstomerVar: " + (new string(addConstomVarS.m_vcConstomVar[i].m_vcchName)) + " ID: " + addConstomVarS.m_vcConstomVar[i].m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (addConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                {
                    dwVarID = addConstomVarS.m_vcConstomVar[i].m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstomerFun: " + (new string(addConstomVarS.m_vcConstomVar[i].m_vcchName)) + " ID: " + addConstomVarS.m_vcConstomVar[i].m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (addConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel)
                {
                    dwVarID = addConstomVarS.m_vcConstomVar[i].m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstomerResetDel: " + (new string(addConstomVarS.m_vcConstomVar[i].m_vcchName)) + " ID: " + addConstomVarS.m_vcConstomVar[i].m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (addConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerTransVir)
                {
                    dwVarID = addConstomVarS.m_vcConstomVar[i].m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    // Entries of the eConstomType_ConstomerTransVir kind are labelled
                    // "ConstomerTransVar" in the output.
                    strVarText = " ConstomerTransVar: " + (new string(addConstomVarS.m_vcConstomVar[i].m_vcchName)) + " ID: " +
                    addConstomVarS.m_vcConstomVar[i].m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
            }

            // Count() is the LINQ extension method here, and its value is read once before the
            // loop.
            var nTotalCnt = sysVarList.Count();

            for (int i = 0; i < nTotalCnt; i++)
            {
                SysVar item = sysVarList[i];
                // The value field printed depends on mVarType, and the six types shown each have
                // their own field. A system variable of any other type is skipped.
                if (item.mVarType == TagValueType.eValue_u32)
                {
                    dwVarID = item.m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstVarU32: " + item.m_uValue.ToString() + " ID: " + item.m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (item.mVarType == TagValueType.eValue_s32)
                {
                    dwVarID = item.m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstVarS32: " + item.m_nValue.ToString() + " ID: " + item.m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (item.mVarType == TagValueType.eValue_float)
                {
                    dwVarID = item.m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstVarFloat: " + item.m_fValue.ToString() + " ID: " + item.m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (item.mVarType == TagValueType.eValue_u32u32)
                {
                    dwVarID = item.m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    // A U32U32 constant prints as its two parts joined by a dash. For example,
                    // parts 5 and 20 print as "5-20".
                    strVarText = " ConstVarU32U32: " + item.m_U32U32S.ToString() + "-" + item.m_U32U32NS.ToString() + " ID: " + item.m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (item.mVarType == TagValueType.eValue_u64)
                {
                    dwVarID = item.m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstVarU64: " + item.m_u64Value.ToString() + " ID: " + item.m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
                else if (item.mVarType == TagValueType.eValue_double)
                {
                    dwVarID = item.m_dwVarID;
                    dwVarID &= 0xfffff;//去掉内存标志
                    strVarText = " ConstVarDouble: " + item.m_dValue.ToString() + " ID: " + item.m_dwVarID.ToString() + " MemoryID: " + dwVarID.ToString();
                    WriteVarText(strVarText);
                }
            }
        }

        /// <summary>
        /// Hands the shared ID counter to each constant collection by reference, one after another.
        /// Each call starts from the value the previous one left, so this order decides which
        /// constant type gets the lower IDs: int, then u32, float, double, u64 and u32u32 last.
        /// </summary>
        private void SetConstValue(ref uint dwGlIDIn, ref List<SysVar> vcSysVar)
        {
            DConstVarS dConstVarS = mainForm.m_DConstVarS;
            FConstVarS fConstVarS = mainForm.m_FConstVarS;
            U64ConstVarS u64ConstVarS = mainForm.m_U64ConstVarS;
            U32ConstVarS u32ConstVarS = mainForm.m_U32ConstVarS;
            IntConstVarS iIntConstVarS = mainForm.m_IntConstVarS;
            U32U32ConstVarS u32u32ConstVarS = mainForm.m_U32U32ConstVarS;
            iIntConstVarS.SetIntConstVarID(ref dwGlIDIn, ref vcSysVar);
            u32ConstVarS.SetU32ConstVarID(ref dwGlIDIn, ref vcSysVar);
            fConstVarS.SetFloatConstVarID(ref dwGlIDIn, ref vcSysVar);
            dConstVarS.SetDConstVarID(ref dwGlIDIn, ref vcSysVar);
            u64ConstVarS.SetU64ConstVarID(ref dwGlIDIn, ref vcSysVar);
            u32u32ConstVarS.SetU32U32ConstVarID(ref dwGlIDIn, ref vcSysVar);
        }

        /// <summary>
        /// Lets through only the digits 0-9 and backspace (char 8). Every other key is swallowed,
        /// Ctrl+A, Ctrl+C and Ctrl+X included.
        /// </summary>
        private void itxtIntegerControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8 && ("1234567890").IndexOf(e.KeyChar) == -1)
                e.Handled = true;
        }

        /// <summary>
        /// Digits pass straight through. Otherwise only the key equal to m_nInttRow, backspace (8),
        /// Ctrl+A (1), Ctrl+C (3) and Ctrl+X (24) are accepted.
        /// </summary>
        private void itxtIntegerControlHotKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                return;
            if (e.KeyChar != m_nInttRow && e.KeyChar != 8 && e.KeyChar != (char)1 && e.KeyChar != (char)3 && e.KeyChar != 24 /* ctrl+x */)
                e.Handled = true;
        }

        /// <summary>
        /// Works the other way round from the other filters: every character is allowed except the
        /// listed punctuation, which covers both the ASCII and the full-width forms of comma, full
        /// stop, question mark and colon.
        /// </summary>
        private void itxtHanZiControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            char[] szChar = { ',', '/', '\\', '@', '、', '#', '。', '，', ';', '?', '？', '(', ')', '%', '：', ':' };
            if (szChar.Contains(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Accepts ASCII letters, digits, '_' and '-', plus backspace, Ctrl+A, Ctrl+C, Ctrl+X and
        /// m_nInttRow. Letters outside A-Z and a-z are rejected.
        /// </summary>
        private void itxtstringControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                return;
            if (e.KeyChar >= 'A' && e.KeyChar <= 'Z')
                return;
            if (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                return;
            if (e.KeyChar != '_' && e.KeyChar != '-' && e.KeyChar != 8 && e.KeyChar != (char)1 && e.KeyChar != (char)3 && e.KeyChar != m_nInttRow && e.KeyChar != 24 /* ctrl+x */)
                e.Handled = true;
        }

        private void itxtDecimalControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The first check rejects anything that is not a digit, '.' or one of the allowed
            // control keys. It does not return, but the later check can only reject as well, so
            // the order does not matter.
            if (e.KeyChar != 8 && e.KeyChar != (char)1 && e.KeyChar != (char)3 && e.KeyChar != m_nInttRow && e.KeyChar != 24 && ("1234567890.").IndexOf(e.KeyChar) == -1)
                e.Handled = true;

            // Allows one decimal point only. If the box text already contains '.', another '.' is
            // rejected. For example, "3.1" cannot take a second point.
            Regex re = new Regex("\\.");
            MatchCollection mc = re.Matches(((System.Windows.Forms.TextBox)sender).Text);
            if (mc.Count > 0 && e.KeyChar == '.')
                e.Handled = true;
        }

        /// <summary>
        /// Same as the decimal filter but also accepts '-'. The current text may hold at most one
        /// '.' and at most one '-'; where the minus sign sits is not checked.
        /// </summary>
        private void itxtIntDecimalControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && e.KeyChar != (char)1 && e.KeyChar != (char)3 && e.KeyChar != m_nInttRow && e.KeyChar != 24 && ("-1234567890.").IndexOf(e.KeyChar) == -1)
                e.Handled = true;
            string StrTestValue = ((System.Windows.Forms.TextBox)sender).Text;
            Regex re = new Regex("\\.");
            MatchCollection mc = re.Matches(StrTestValue);
            if (mc.Count > 0 && e.KeyChar == '.')
                e.Handled = true;

            Regex reMinus = new Regex("\\-");
            MatchCollection mcMinus = reMinus.Matches(StrTestValue);
            if (mcMinus.Count > 0 && e.KeyChar == '-')
                e.Handled = true;
        }

        /// <summary>
        /// Accepts digits, '.', ':' and backspace, with no Ctrl shortcuts. Each rejection returns
        /// at once, so later checks only see allowed characters.
        /// </summary>
        private void stepInfoCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && ("1234567890.:").IndexOf(e.KeyChar) == -1)
            {
                e.Handled = true;
                return;
            }
            string StrTestValue = ((System.Windows.Forms.TextBox)sender).Text;
            Regex re = new Regex("\\.");
            MatchCollection mc = re.Matches(StrTestValue);
            if (mc.Count > 0 && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            Regex re1 = new Regex(":");
            MatchCollection mc1 = re1.Matches(StrTestValue);
            // Up to two colons are allowed. For example, "12:30:" already has two, so a third ':'
            // is rejected.
            if (mc1.Count >= 2 && e.KeyChar == ':')
                e.Handled = true;
        }

        /// <summary>
        /// Applies the root path box. The path is normalised to end in a backslash, and nothing
        /// happens if it equals m_strRootPath, unless bFresh forces a rebuild. Otherwise the
        /// project combo, the history list and the step file list are cleared and refilled from the
        /// subfolders of the root. The previously typed project is reselected if it still exists,
        /// and if not, the empty first entry is chosen. Finally, the .njob files of the chosen
        /// project folder are listed.
        /// </summary>
        private void txtRootPathInputEdit(bool bFresh = false)
        {
            string strPath = txtRootPathInput.Text.Trim();
            // Adding the backslash before the comparison means "D:\Jobs" and "D:\Jobs\" count as
            // the same root.
            if (strPath != "" && !strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }
            if (m_strRootPath == strPath && !bFresh)   //相同不处理
                return;

            // The typed project name is kept before the combo is cleared, so it can be reselected
            // after the refill.
            string strPro = itxtProjectNameInput.Text.Trim();
            m_strProjectName = "";
            m_listHistoryProject.Clear();
            itxtProjectNameInput.Text = "";
            itxtProjectNameInput.Items.Clear();
            m_listStepFileInProject.Clear();
            listStepFileList.Items.Clear();

            // An empty box becomes "\" after normalising, so it takes this branch. The root is
            // then cleared and saved as empty.
            if (strPath == "\\" || Directory.Exists(strPath) == false)
            {
                m_strRootPath = "";
                txtRootPathInput.Text = "";
                autoSaveProjectInfo();
                return;
            }
            else
            {
                m_strRootPath = strPath;
                // Index 0 is always an empty entry, so selecting index 0 below means that no
                // project is chosen.
                m_listHistoryProject.Add("");
                itxtProjectNameInput.Items.Add("");
                DirectoryInfo di = new DirectoryInfo(strPath);
                DirectoryInfo dirSub = null;
                string szFileProsName;
                foreach (DirectoryInfo dinfo in di.GetDirectories())
                {
                    dirSub = new DirectoryInfo(dinfo.FullName);
                    szFileProsName = dirSub.Name;
                    m_listHistoryProject.Add(szFileProsName);
                    itxtProjectNameInput.Items.Add(szFileProsName);
                }
            }
            //处理itxtProjectNameInput和m_listHistoryProject
            if (!strPro.Equals(""))
            {
                bool bFind = false;
                for (int i = 0; i < m_listHistoryProject.Count; i++)
                {
                    if (m_listHistoryProject[i].Equals(strPro))
                    {
                        bFind = true;
                        m_strProjectName = strPro;
                        itxtProjectNameInput.SelectedIndex = i;
                        break;
                    }
                }
                // The check on Count is always true here, because the empty entry was added first.
                // A project name that is not found falls back to that empty entry.
                if (!bFind && m_listHistoryProject.Count > 0)
                {
                    m_strProjectName = m_listHistoryProject[0];
                    itxtProjectNameInput.SelectedIndex = 0;
                }
            }
            else
            {
                if (m_listHistoryProject.Count > 0)
                {
                    m_strProjectName = m_listHistoryProject[0];
                    itxtProjectNameInput.SelectedIndex = 0;
                }
            }
            autoSaveProjectInfo();

            listStepFileList.BeginUpdate();
            // A project named "$RECYCLE.BIN" gets no file listing.
            if (!m_strProjectName.Equals("$RECYCLE.BIN"))
            {
                // m_strRootPath already ends with a backslash, so this path contains a doubled
                // separator. With an empty project name it lists the .njob files in the root
                // folder itself.
                strPath = m_strRootPath + "\\" + m_strProjectName;
                string[] szFileProsNames = Directory.GetFiles(strPath, "*.njob");
                int i = 0;
                foreach (string name in szFileProsNames)
                {
                    m_listStepFileInProject.Add(name);
                    DirectoryInfo dirName = new DirectoryInfo(name);
                    string szFileProsName = dirName.Name;
                    ListViewItem itemX = listStepFileList.Items.Add("");
                    itemX.SubItems.Add(szFileProsName);
                    // Each item's ImageIndex is its position in the list: 0, 1, 2 and so on.
                    itemX.ImageIndex = i;
                    i++;
                }
            }
            listStepFileList.EndUpdate();
        }

        /// <summary>
        /// Joins the root and the project name without adding a separator. It relies on
        /// m_strRootPath ending in a backslash, which txtRootPathInputEdit ensures. For example,
        /// "D:\Jobs\" + "P1" gives "D:\Jobs\P1". An empty root returns the bare project name.
        /// </summary>
        private string getRootProjectPath()
        {
            string strPath = "";
            strPath = m_strRootPath;
            strPath += m_strProjectName;
            return strPath;
        }

        /// <summary>
        /// Applies the project name box. It reads the root from txtRootPathInput directly, not from
        /// m_strRootPath. An unchanged name returns early, unless bFreshFlag is set. If the project
        /// folder is missing, the user is asked whether to create it, and the method returns with
        /// the project combo and the file list left empty. If the folder exists, the subfolders of
        /// the root and the project's .njob files are listed again.
        /// </summary>
        private void txtProjectNameInputEdit(bool bFreshFlag = false)
        {
            string strPro = itxtProjectNameInput.Text.Trim();
            if (m_strProjectName == strPro && !bFreshFlag)
            {
                // Writes the trimmed name back, so stray spaces typed into the box disappear even
                // when nothing else changes.
                itxtProjectNameInput.Text = strPro;
                return;
            }
            string strPath = txtRootPathInput.Text.Trim();
            if (strPath == "")
            {
                // The warning appears only when a project name was typed without a root.
                if (strPro != "")
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Root), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                autoSaveProjectInfo();
                return;
            }
            else
            {
                //select
                m_strProjectName = strPro;
                m_listHistoryProject.Clear();
                itxtProjectNameInput.Items.Clear();
                m_listStepFileInProject.Clear();
                listStepFileList.Items.Clear();

                string strRootPath = strPath;
                if (!strPath.EndsWith("\\"))
                {
                    strPath += "\\";
                }
                strPath += strPro;
                if (!Directory.Exists(strPath))
                {
                    if (strPro != "")
                    {
                        // If the user confirms, the folder is created but not listed. If the user
                        // cancels, the project name is cleared.
                        if (MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CreateProjectTip), multLangMng.GetLangStr(EnumLangID.BuildTest_ProjectName), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Directory.CreateDirectory(strPath);
                        }
                        else
                        {
                            m_strProjectName = "";
                            itxtProjectNameInput.Text = "";
                        }
                    }
                    autoSaveProjectInfo();
                    return;
                }
                else
                {
                    autoSaveProjectInfo();
                    m_listHistoryProject.Add("");
                    itxtProjectNameInput.Items.Add("");
                    DirectoryInfo di = new DirectoryInfo(strRootPath);
                    string szFileProsName;
                    DirectoryInfo dirSub;
                    foreach (DirectoryInfo dinfo in di.GetDirectories())
                    {
                        dirSub = new DirectoryInfo(dinfo.FullName);
                        szFileProsName = dirSub.Name;
                        m_listHistoryProject.Add(szFileProsName);
                        itxtProjectNameInput.Items.Add(szFileProsName);
                    }
                    // Clearing and refilling Items can change the combo's text, so the typed name
                    // is put back afterwards.
                    itxtProjectNameInput.Text = strPro;
                    listStepFileList.BeginUpdate();
                    string[] szFileProsNames = Directory.GetFiles(strPath, "*.njob");
                    int i = 0;
                    foreach (string name in szFileProsNames)
                    {
                        m_listStepFileInProject.Add(name);
                        DirectoryInfo dirName = new DirectoryInfo(name);
                        szFileProsName = dirName.Name;
                        ListViewItem itemX = listStepFileList.Items.Add("");
                        itemX.SubItems.Add(szFileProsName);
                        itemX.ImageIndex = i;
                        i++;
                    }
                    listStepFileList.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Works like txtProjectNameInputEdit, but lists .dbc files into listView_DBCFileList and
        /// m_listDBCFileInProject instead of step files.
        /// </summary>
        void UpdateDBCFileList(bool bFreshFlag, bool bAddSession)
        {
            string strPro = itxtProjectNameInput.Text.Trim();
            if (m_strProjectName == strPro && !bFreshFlag)
            {
                itxtProjectNameInput.Text = strPro;
                return;
            }
            string strPath = txtRootPathInput.Text.Trim();
            if (strPath == "")
            {
                if (strPro != "")
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_Root), multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                autoSaveProjectInfo();
                return;
            }
            else
            {
                //select
                m_strProjectName = strPro;
                m_listHistoryProject.Clear();
                itxtProjectNameInput.Items.Clear();
                m_listDBCFileInProject.Clear();
                listView_DBCFileList.Items.Clear();

                string strRootPath = strPath;
                if (!strPath.EndsWith("\\"))
                {
                    strPath += "\\";
                }
                strPath += strPro;
                if (!Directory.Exists(strPath))
                {
                    if (strPro != "")
                    {
                        if (MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CreateProjectTip), multLangMng.GetLangStr(EnumLangID.BuildTest_ProjectName), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            Directory.CreateDirectory(strPath);
                        }
                        else
                        {
                            m_strProjectName = "";
                            itxtProjectNameInput.Text = "";
                        }
                    }
                    autoSaveProjectInfo();
                    return;
                }
                else
                {
                    autoSaveProjectInfo();

                    m_listHistoryProject.Add("");
                    itxtProjectNameInput.Items.Add("");
                    DirectoryInfo di = new DirectoryInfo(strRootPath);
                    string szFileProsName;
                    DirectoryInfo dirSub;
                    foreach (DirectoryInfo dinfo in di.GetDirectories())
                    {
                        dirSub = new DirectoryInfo(dinfo.FullName);
                        szFileProsName = dirSub.Name;
                        m_listHistoryProject.Add(szFileProsName);
                        itxtProjectNameInput.Items.Add(szFileProsName);
                    }
                    itxtProjectNameInput.Text = strPro;


                    listView_DBCFileList.BeginUpdate();
                    string[] szFileProsNames = Directory.GetFiles(strPath, "*.dbc");
                    int i = 0;
                    foreach (string name in szFileProsNames)
                    {
                        m_listDBCFileInProject.Add(name);
                        DirectoryInfo dirName = new DirectoryInfo(name);
                        szFileProsName = dirName.Name;
                        ListViewItem itemX = listView_DBCFileList.Items.Add("");
                        itemX.SubItems.Add(szFileProsName);
                        itemX.ImageIndex = i;
                        i++;
                    }

                    // The session entry is appended after the .dbc files, under the name
                    // strSessionPath inside the project folder, whether or not such a file exists
                    // on disk.
                    if (bAddSession)
                    {
                        string szSessionName = strPath + "\\" + strSessionPath;
                        m_listDBCFileInProject.Add(szSessionName);

                        ListViewItem itemX = listView_DBCFileList.Items.Add("");
                        itemX.SubItems.Add(strSessionPath);
                        itemX.ImageIndex = i;
                        i++;
                    }

                    listView_DBCFileList.EndUpdate();

                    // Colours the last row, which is the session entry when bAddSession is set and
                    // otherwise the last .dbc file.
                    if (listView_DBCFileList.Items.Count > 0)
                    {
                        listView_DBCFileList.Items[listView_DBCFileList.Items.Count - 1].BackColor = m_clkFileListRowBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels every resize and keeps the column's current width, so the columns of
        /// listDftStyleStepCfg cannot be resized by dragging.
        /// </summary>
        private void listDftStyleStepCfg_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.Cancel = true;
            e.NewWidth = listDftStyleStepCfg.Columns[e.ColumnIndex].Width;
        }

        /// <summary>
        /// Resets the start step to 1, with a warning tooltip, when it is empty or 0. It also
        /// resets when steps are loaded and m_dataAdv has more than two entries and the value is
        /// above the step ID at index m_stepTCfg.Count - 1. With no steps loaded, or with m_dataAdv
        /// of two entries or fewer, any value other than 1 is reset. For example, with a last step
        /// ID of 20, an entry of 25 becomes 1.
        /// </summary>
        private void itxtStartStepIdx_Validated(object sender, EventArgs e)
        {
            string strToolTip = multLangMng.GetLangStr(EnumLangID.BuildTest_StartStepSetErr);
            strToolTip = strToolTip + multLangMng.GetLangStr(EnumLangID.BuildTest_SettingAs) + "1";
            string strTemp = itxtStartStepIdx.Text;
            strTemp = strTemp.Trim();

            if (strTemp == "")
            {
                itxtStartStepIdx.Text = "1";
                ttpWarning.Show(strToolTip, itxtStartStepIdx);
            }
            else if (int.Parse(strTemp) == 0)
            {
                itxtStartStepIdx.Text = "1";
                ttpWarning.Show(strToolTip, itxtStartStepIdx);
            }
            else if (m_stepTCfg.Count > 0 && m_dataAdv.Count > 2)
            {
                if (int.Parse(strTemp) > m_dataAdv[m_stepTCfg.Count - 1].dwStepID)
                {
                    itxtStartStepIdx.Text = "1";
                    ttpWarning.Show(strToolTip, itxtStartStepIdx);
                }
            }
            else if (int.Parse(strTemp) != 1)
            {
                itxtStartStepIdx.Text = "1";
                ttpWarning.Show(strToolTip, itxtStartStepIdx);
            }
            // In mode 2 the checked value also becomes the jump target m_nJumpStepLineID. It is
            // forced back to 1 when no steps are loaded or when the value is out of range.
            if (mainForm.m_mode == 2)
            {
                strTemp = itxtStartStepIdx.Text;
                int nTemp = int.Parse(strTemp);
                if (nTemp > 0 && m_stepTCfg.Count > 0 && nTemp <= m_dataAdv[m_stepTCfg.Count - 1].dwStepID)
                {
                    m_nJumpStepLineID = nTemp;
                }
                else
                {
                    m_nJumpStepLineID = 1;
                    itxtStartStepIdx.Text = "1";
                }
            }
        }

        private void btnEditRootPath_MouseEnter(object sender, EventArgs e)
        {
            ttpBtnInfo.SetToolTip(btnEditRootPath, multLangMng.GetLangStr(EnumLangID.BuildTest_Modify) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_Root));
        }

        private void btnEditProjectName_MouseEnter(object sender, EventArgs e)
        {
            ttpBtnInfo.SetToolTip(btnEditProjectName, multLangMng.GetLangStr(EnumLangID.BuildTest_Modify) + " " + multLangMng.GetLangStr(EnumLangID.BuildTest_ProjectName));
        }

        private void btnCreateStepFile_MouseEnter(object sender, EventArgs e)
        {
            // m_bStepFileListMode chooses between the step file text and the DBC text for this
            // tooltip and for the tooltips below.
            if (m_bStepFileListMode)
            {
                ttpBtnInfo.SetToolTip(btnCreateStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_CreateHit));
            }
            else
            {
                ttpBtnInfo.SetToolTip(btnCreateStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_CreateDBCHit));
            }
        }

        private void btnDelStepFile_MouseEnter(object sender, EventArgs e)
        {
            if (m_bStepFileListMode)
            {
                ttpBtnInfo.SetToolTip(btnDelStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_DeleteHit));
            }
            else
            {
                ttpBtnInfo.SetToolTip(btnDelStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_DeleteDBCHit));
            }
        }

        private void btnSaveStepFile_MouseEnter(object sender, EventArgs e)
        {
            if (m_bStepFileListMode)
            {
                ttpBtnInfo.SetToolTip(btnSaveFile, multLangMng.GetLangStr(EnumLangID.BuildTest_SaveFile));
            }
            else
            {
                // In DBC mode the save tooltip depends on m_bCurIsSession, and a session has its
                // own text.
                if (!m_bCurIsSession)
                {
                    ttpBtnInfo.SetToolTip(btnSaveFile, multLangMng.GetLangStr(EnumLangID.BuildTest_SaveDBCFile));
                }
                else
                {
                    ttpBtnInfo.SetToolTip(btnSaveFile, multLangMng.GetLangStr(EnumLangID.BuildTest_SaveDBCSession));
                }
            }
        }

        private void btnCopyStepFile_MouseEnter(object sender, EventArgs e)
        {
            if (m_bStepFileListMode)
            {
                ttpBtnInfo.SetToolTip(btnCopyStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_CopyHit));
            }
            else
            {
                ttpBtnInfo.SetToolTip(btnCopyStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_CopyDBCHit));
            }
        }

        private void btnSaveAsStepFile_MouseEnter(object sender, EventArgs e)
        {
            if (m_bStepFileListMode)
            {
                ttpBtnInfo.SetToolTip(btnSaveAsStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsStepFile));
            }
            else
            {
                ttpBtnInfo.SetToolTip(btnSaveAsStepFile, multLangMng.GetLangStr(EnumLangID.BuildTest_SaveAsDBCFile));
            }
        }

        private void btnEditRootPath_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The dialog opens at the current root when one is set.
            if (m_strRootPath.Equals("") == false)
            {
                fbd.SelectedPath = m_strRootPath;
            }
            fbd.Description = "Select Folder";
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                string strPath = fbd.SelectedPath;
                txtRootPathInput.Text = strPath;
                // No refresh is forced, so picking the folder that is already the root does
                // nothing. The added trailing backslash makes the two paths compare equal.
                txtRootPathInputEdit();
            }
        }

        /// <summary>
        /// Runs txtProjectNameInputEdit after the dialog closes, whatever the dialog returned, so
        /// it applies whatever text itxtProjectNameInput holds at that moment.
        /// </summary>
        private void btnEditProjectName_Click(object sender, EventArgs e)
        {
            winProjectName fm = new winProjectName(this);
            fm.ShowDialog();
            txtProjectNameInputEdit();
        }
    }
}
