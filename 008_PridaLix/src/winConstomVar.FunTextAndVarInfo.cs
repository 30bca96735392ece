/*
 * Handles the custom-function editor, the DBC signal, custom-variable, custom-function and
 * certain-variable panels, and two grid context-menu actions of the custom-variable form. The
 * TextChanged handler rebuilds the function editor's text token by token, coloring brackets by
 * nesting depth and known function names in red. The Update and Clear methods fill or empty the
 * panels from stored records. They reset m_strLastExpression and m_bExpressionEdit before
 * replacing editor text, so the handler takes the new text as a baseline instead of a user edit.
 * Insertions record a position, length and flag pair that the handler uses to put the caret after
 * the inserted text. bCopyCtrlConstomVarS builds the selection in m_CtrlConstomVarS, and
 * menuItemDel_Click uses it and then clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class winConstomVar : Form
    {
        /// <summary>
        /// Re-renders the whole function editor on every text change: it reads the plain text,
        /// clears the box and appends it back one piece at a time, each with its own
        /// SelectionColor. Words are buffered until a bracket, operator, space, comma, semicolon or
        /// newline ends them, and are then flushed in red if they equal an entry of m_vcFunStr,
        /// otherwise black. Brackets take a color from m_vcColor by nesting depth. The handler also
        /// tracks whether the expression differs from the last baseline and raises m_bChanged.
        /// </summary>
        private void richTextBoxConstomFun_SetVarValue_TextChanged(object sender, EventArgs e)
        {
            // Clear and AppendText below raise TextChanged again, so the handler detaches itself
            // for the rebuild and reattaches on both exit paths. Without this it would recurse on
            // its own output.
            richTextBoxConstomFun.TextChanged -= new EventHandler(richTextBoxConstomFun_SetVarValue_TextChanged);

            // Clearing and appending moves the caret to the end, so the caret position is saved
            // first and restored after the rebuild.
            int nStart = richTextBoxConstomFun.SelectionStart;
            string strTmpShow = richTextBoxConstomFun.Text;

            // Set by code that inserts a name or loads a function: the caret goes to just after
            // the inserted text instead of where it was. Example: inserting the 8 characters
            // "AuxVolt_" at position 5 into a 10-character text gives an 18-character text, and 5
            // + 8 = 13 <= 18, so the caret lands at 13.
            if(m_bAddConstomFun)
            {
                if(m_nAddConstomFunPos >= 0)
                {
                    nStart = m_nAddConstomFunPos;
                    // If the recorded end runs past the current text, the caret stays at the
                    // insertion start.
                    if(m_nAddConstomFunNameLen + m_nAddConstomFunPos <= strTmpShow.Length)
                    {
                        nStart += m_nAddConstomFunNameLen;
                    }
                }
                // The flag is consumed by exactly one TextChanged, so later typing keeps the
                // normal caret behavior.
                m_bAddConstomFun = false;
            }

            // Empty text skips coloring and change detection. The baseline in m_strLastExpression
            // is left as it was.
            if(strTmpShow.Length == 0)
            {
                richTextBoxConstomFun.Clear();

                richTextBoxConstomFun.TextChanged += new EventHandler(richTextBoxConstomFun_SetVarValue_TextChanged);
                richTextBoxConstomFun.Focus();
                richTextBoxConstomFun.SelectionStart = nStart;

                return;
            }


            // An empty baseline means the text was just loaded or cleared by an Update or Clear
            // method. The first non-empty text is stored as the baseline without counting as an
            // edit. Each later text that differs sets m_bExpressionEdit.
            if(m_strLastExpression.Equals(""))
            {
                m_strLastExpression = strTmpShow;
                m_bExpressionEdit = false;
            }
            else
            {
                if(!strTmpShow.Equals(m_strLastExpression))
                {
                    m_strLastExpression = strTmpShow;
                    m_bExpressionEdit = true;
                }
            }

            // Filled once, on the first non-empty render, with eleven colors. Entry n-1 colors
            // brackets at nesting depth n.
            if(m_vcColor.Count == 0)
            {
                Color tmpVC;
                tmpVC = Color.FromArgb(50, 205, 50);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(0, 0, 139);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(255, 20, 147);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(255, 0, 255);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(218, 165, 32);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(75, 0, 130);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(255, 182, 193);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(199, 21, 112);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(123, 104, 238);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(154, 205, 50);
                m_vcColor.Add(tmpVC);
                tmpVC = Color.FromArgb(188, 143, 143);
                m_vcColor.Add(tmpVC);

            }
            // Used for brackets nested too deep for the palette, for closing brackets with no open
            // bracket, and for closing brackets that do not match the innermost open one.
            Color rexDefaultColor;
            rexDefaultColor = Color.FromArgb(220, 20, 60);


            // The box is emptied and rebuilt from strTmpShow, the copy of the text taken before
            // clearing.
            richTextBoxConstomFun.Clear();


            // Two-element buffer. Element 0 holds the current character, so new string(c) appends
            // it followed by a NUL character.
            char[] c = new char[2];
            c[1] = '\0';

            int iCntFind;
            iCntFind = 0;
            // Accumulates the characters of the current word. iCntFind is its length, and each
            // flush copies iCntFind characters into a string and resets the buffer.
            char[] cFind = new char[400];
            cFind.Initialize();
            // Stack of currently open brackets. Its Count is the nesting depth that picks the
            // color.
            List<char> vcChar = new List<char>();

            string strTmp = "";
            // Each character falls into one of four branches: opening bracket, closing bracket,
            // separator, or other. Every branch except word characters first flushes any pending
            // word, so the word appears before the character that ended it.
            for(int i = 0; i < strTmpShow.Length; i++)
            {
                if(strTmpShow[i] == '(' ||
                    strTmpShow[i] == '[' ||
                    strTmpShow[i] == '{')
                {
                    // Flushes the buffered word. Example: for "max(a)" the '(' flushes "max",
                    // which is red if "max" is in m_vcFunStr, before the bracket itself is
                    // appended.
                    if(iCntFind > 0)
                    {
                        if(iCntFind > cFind.Length)
                        {
                            iCntFind = cFind.Length;
                        }
                        char[] c3 = new char[iCntFind];
                        for(int j = 0; j < iCntFind; j++)
                        {
                            c3[j] = cFind[j];
                        }

                        strTmp = new string(c3);

                        strTmp = strTmp.Trim();
                        bool bFind = false;
                        // Exact, case-sensitive match against the known function names. The first
                        // match wins, and a word with no match is appended in black.
                        for(int j = 0; j < m_vcFunStr.Count; j++)
                        {
                            if(strTmp == m_vcFunStr[j])
                            {
                                richTextBoxConstomFun.SelectionColor = Color.FromArgb(255, 0, 0);
                                richTextBoxConstomFun.AppendText(strTmp);
                                bFind = true;
                                break;
                            }
                        }
                        if(!bFind)
                        {
                            richTextBoxConstomFun.SelectionColor = Color.FromArgb(0, 0, 0);
                            richTextBoxConstomFun.AppendText(strTmp);
                        }
                        iCntFind = 0;
                        Array.Clear(cFind, 0, 400);
                    }

                    // The bracket is pushed before its color is chosen, so the outermost bracket
                    // (Count 1) uses m_vcColor[0]. Depth n below the palette size uses entry n-1,
                    // and deeper levels use rexDefaultColor. For "(a[b])", '(' uses entry 0 and
                    // '[' uses entry 1.
                    vcChar.Add(strTmpShow[i]);
                    if (vcChar.Count >= 0 && vcChar.Count < m_vcColor.Count)
                    {
                        richTextBoxConstomFun.SelectionColor = m_vcColor[vcChar.Count - 1];
                    }
                    else
                    {
                        richTextBoxConstomFun.SelectionColor = rexDefaultColor;
                    }
                    c[0] = strTmpShow[i];
                    richTextBoxConstomFun.AppendText(new string(c));

                }
                else if(strTmpShow[i] == ')' ||
                    strTmpShow[i] == ']' ||
                    strTmpShow[i] == '}')
                {
                    // Same word flush as for opening brackets. In "f(x)" the ')' flushes "x"
                    // before the bracket is appended.
                    if(iCntFind > 0)
                    {
                        if(iCntFind > cFind.Length)
                        {
                            iCntFind = cFind.Length;
                        }
                        char[] c3 = new char[iCntFind];
                        for(int j = 0; j < iCntFind; j++)
                        {
                            c3[j] = cFind[j];
                        }

                        strTmp = new string(c3);

                        strTmp = strTmp.Trim();
                        bool bFind = false;
                        for(int j = 0; j < m_vcFunStr.Count; j++)
                        {
                            if(strTmp == m_vcFunStr[j])
                            {
                                richTextBoxConstomFun.SelectionColor = Color.FromArgb(255, 0, 0);
                                richTextBoxConstomFun.AppendText(strTmp);
                                bFind = true;
                                break;
                            }
                        }
                        if(!bFind)
                        {
                            richTextBoxConstomFun.SelectionColor = Color.FromArgb(0, 0, 0);
                            richTextBoxConstomFun.AppendText(strTmp);
                        }
                        iCntFind = 0;
                        Array.Clear(cFind, 0, 400);
                    }

                    // A closing bracket with no open bracket on the stack gets the default color,
                    // and nothing is popped.
                    if (vcChar.Count == 0)
                    {
                        richTextBoxConstomFun.SelectionColor = rexDefaultColor;
                    }
                    else if (strTmpShow[i] == ')' && vcChar[vcChar.Count - 1] == '(')
                    {
                        // The color is chosen before popping, from the same depth as the matching
                        // opener. In "(a[b])" the ']' uses entry 1 like '[' and the ')' uses entry
                        // 0 like '('.
                        if (vcChar.Count < m_vcColor.Count)
                        {
                            richTextBoxConstomFun.SelectionColor = m_vcColor[vcChar.Count - 1];
                        }
                        else
                        {
                            richTextBoxConstomFun.SelectionColor = rexDefaultColor;
                        }
                        vcChar.RemoveAt(vcChar.Count - 1);
                    }
                    else if (strTmpShow[i] == ']' && vcChar[vcChar.Count - 1] == '[')
                    {
                        if (vcChar.Count < m_vcColor.Count)
                        {
                            richTextBoxConstomFun.SelectionColor = m_vcColor[vcChar.Count - 1];
                        }
                        else
                        {
                            richTextBoxConstomFun.SelectionColor = rexDefaultColor;
                        }
                        vcChar.RemoveAt(vcChar.Count - 1);
                    }
                    else if (strTmpShow[i] == '}' && vcChar[vcChar.Count - 1] == '{')
                    {
                        if (vcChar.Count < m_vcColor.Count)
                        {
                            richTextBoxConstomFun.SelectionColor = m_vcColor[vcChar.Count - 1];
                        }
                        else
                        {
                            richTextBoxConstomFun.SelectionColor = rexDefaultColor;
                        }
                        vcChar.RemoveAt(vcChar.Count - 1);
                    }
                    else
                    {
                        // A closing bracket of a different kind than the innermost opener, as ']'
                        // after '(', gets the default color. The stack is left unchanged, so the
                        // opener can still be matched later.
                        richTextBoxConstomFun.SelectionColor = rexDefaultColor;
                    }
                    c[0] = strTmpShow[i];
                    richTextBoxConstomFun.AppendText(new string(c));

                }
                else if(strTmpShow[i] == ' ' ||
                    strTmpShow[i] == '+' ||
                    strTmpShow[i] == '-' ||
                    strTmpShow[i] == '*' ||
                    strTmpShow[i] == '/' ||
                    strTmpShow[i] == '%' ||
                    strTmpShow[i] == '>' ||
                    strTmpShow[i] == '<' ||
                    strTmpShow[i] == '!' ||
                    strTmpShow[i] == '&' ||
                    strTmpShow[i] == '|' ||
                    strTmpShow[i] == '^' ||
                    strTmpShow[i] == '=' ||
                    strTmpShow[i] == ',' ||
                    strTmpShow[i] == ';' ||
                    strTmpShow[i] == '\n')
                {
                    // Spaces, operators, comma, semicolon and newline end the current word; the
                    // word is flushed before the separator is appended.
                    if(iCntFind > 0)
                    {
                        if(iCntFind > cFind.Length)
                        {
                            iCntFind = cFind.Length;
                        }
                        char[] c3 = new char[iCntFind];
                        for(int j = 0; j < iCntFind; j++)
                        {
                            c3[j] = cFind[j];
                        }

                        strTmp = new string(c3);

                        strTmp = strTmp.Trim();
                        bool bFind = false;
                        for(int j = 0; j < m_vcFunStr.Count; j++)
                        {
                            if(strTmp == m_vcFunStr[j])
                            {
                                richTextBoxConstomFun.SelectionColor = Color.FromArgb(255, 0, 0);
                                richTextBoxConstomFun.AppendText(strTmp);
                                bFind = true;
                                break;
                            }
                        }
                        if(!bFind)
                        {
                            richTextBoxConstomFun.SelectionColor = Color.FromArgb(0, 0, 0);
                            richTextBoxConstomFun.AppendText(strTmp);
                        }
                        iCntFind = 0;
                        Array.Clear(cFind, 0, 400);
                    }
                    // Separators are always appended in black and never touch the bracket stack.
                    richTextBoxConstomFun.SelectionColor = Color.FromArgb(0, 0, 0);
                    c[0] = strTmpShow[i];
                    richTextBoxConstomFun.AppendText(new string(c));
                }
                else
                {
                    // ASCII letters, digits, '_', '.' and any character with code 127 or above
                    // extend the current word. "a.b1" therefore stays one token until a separator
                    // or bracket follows.
                    if(strTmpShow[i] == ' ' ||
                        (strTmpShow[i] >= 'a' && strTmpShow[i] <= 'z') ||
                        (strTmpShow[i] >= 'A' && strTmpShow[i] <= 'Z') ||
                        (strTmpShow[i] >= '0' && strTmpShow[i] <= '9') ||
                        strTmpShow[i] == '_' ||
                        strTmpShow[i] >= 127 ||
                        strTmpShow[i] == '.')
                    {
                        // Appends to the fixed 400-character word buffer.
                        cFind[iCntFind++] = strTmpShow[i];
                    }
                    else
                    {
                        // Any other character, such as '?' or a quote, is appended at once in
                        // black without flushing the buffered word.
                        richTextBoxConstomFun.SelectionColor = Color.FromArgb(0, 0, 0);
                        c[0] = strTmpShow[i];
                        richTextBoxConstomFun.AppendText(new string(c));
                    }

                }
            }
            // Flushes a word still pending at the end of the text, such as "abc" in "x+abc", which
            // no separator follows.
            if(iCntFind > 0)
            {
                if(iCntFind > cFind.Length)
                {
                    iCntFind = cFind.Length;
                }
                char[] c3 = new char[iCntFind];
                for(int j = 0; j < iCntFind; j++)
                {
                    c3[j] = cFind[j];
                }

                strTmp = new string(c3);

                strTmp = strTmp.Trim();
                bool bFind = false;
                for(int j = 0; j < m_vcFunStr.Count; j++)
                {
                    if(strTmp == m_vcFunStr[j])
                    {
                        richTextBoxConstomFun.SelectionColor = Color.FromArgb(255, 0, 0);
                        richTextBoxConstomFun.AppendText(strTmp);
                        bFind = true;
                        break;
                    }
                }
                if(!bFind)
                {
                    richTextBoxConstomFun.SelectionColor = Color.FromArgb(0, 0, 0);
                    richTextBoxConstomFun.AppendText(strTmp);
                }
                iCntFind = 0;
                Array.Clear(cFind, 0, 400);
            }

            // Reattaches the handler, then restores focus and the caret computed at the start.
            // This must come after the rebuild or the appends would re-enter the handler.
            richTextBoxConstomFun.TextChanged += new EventHandler(richTextBoxConstomFun_SetVarValue_TextChanged);
            richTextBoxConstomFun.Focus();
            richTextBoxConstomFun.SelectionStart = nStart;
            // m_bChanged is raised in edit mode, or once the text has differed from the loaded
            // baseline, whether or not this particular change altered it.
            if(bEditMode || m_bExpressionEdit)
            {
                m_bChanged = true;
            }
        }

        /// <summary>
        /// Shows one DBC signal in the message panel. It converts the MsgSubPackT into a MsgSubPack
        /// under m_btsmbusdbcMode and writes each field into its own text box or combo box. Numeric
        /// fields use Convert.ToString, and character-array fields are turned into strings
        /// directly.
        /// </summary>
        public void UpdateDBCVarShowGroup(MsgSubPackT msgSubPackT)
        {
            MsgSubPack msgSubPack = new MsgSubPack();
            // The conversion fills the new msgSubPack from msgSubPackT; every field shown below
            // comes from this converted object.
            msgSubPack.ResverSubPackTToPack(msgSubPackT, m_btsmbusdbcMode);
            if (msgSubPack == null)
            {
                ClearDBCVarShowGroup();
                return;
            }

            string strTmp;
            strTmp = System.Convert.ToString(msgSubPack.m_dwBisCount);
            textBox_MsgEnableBit.Text = strTmp;

            strTmp = System.Convert.ToString(msgSubPack.m_dwStartBit);
            textBox_MsgStartBit.Text = strTmp;

            strTmp = new string(msgSubPack.m_vcchMsgName);
            textBox_MsgIDName.Text = strTmp;

            // The message name plus '_' is removed from the signal name wherever it occurs.
            // Example: message "BMS" and signal "BMS_Volt" give "Volt".
            string strGrp = strTmp + "_";

           
            strTmp = new string(msgSubPack.m_vcchName);
            strTmp = strTmp.Replace(strGrp, "");
            textBox_MsgName.Text = strTmp;


            strTmp = System.Convert.ToString(msgSubPack.m_btMsgByteCount);
            textBox_MsgSize.Text = strTmp;

            // Lowercase hex with at least two digits: 5 is shown as "0x05" and 0x1A3 as "0x1a3".
            strTmp = "0x" + System.Convert.ToString(msgSubPack.m_btAddress, 16).PadLeft(2, '0');
            textBox_Address.Text = strTmp;

            // The ID is widened to long for the hex conversion and is also padded to at least two
            // digits.
            strTmp = "0x" + System.Convert.ToString((long)msgSubPack.m_dwMsgID, 16).PadLeft(2, '0');
            textBox_CmdID.Text = strTmp;


            strTmp = System.Convert.ToString(msgSubPack.m_dFactor);
            textBox_MsgFcator.Text = strTmp;

            strTmp = System.Convert.ToString(msgSubPack.m_dOffset);
            textBox_MsgOffset.Text = strTmp;

            strTmp = System.Convert.ToString(msgSubPack.m_dMax);
            textBox_MsgMax.Text = strTmp;

            strTmp = System.Convert.ToString(msgSubPack.m_dMin);
            textBox_MsgMin.Text = strTmp;


            // The shown ID is the low 20 bits of m_dwVarID times 4, in eight lowercase hex digits.
            // Example: 0x00300005 masks to 0x5, times 4 is 0x14, shown as "[00000014]". The
            // largest result, 0xFFFFF * 4 = 0x3FFFFC, fits a uint.
            uint dwCurEditArrayVarID;
            dwCurEditArrayVarID = msgSubPackT.m_dwVarID;
            dwCurEditArrayVarID &= 0xFFFFF;
            dwCurEditArrayVarID *= 4;
            strTmp = multLangMng.GetLangStr(EnumLangID.BuildTest_DBCVar) + "  [" + dwCurEditArrayVarID.ToString("x8") + "]";
            textBox_VarID.Text = strTmp;

            strTmp = new string(msgSubPack.m_vcchUnitName);
            textBox_UnitName.Text = strTmp;

            // For write signals the stored write bytes are decoded by data type. Types 0 and
            // Signed need at least 4 bytes in m_vcbtWriteMsg, because BitConverter reads 4 bytes
            // from index 0 in the machine's byte order.
            if(msgSubPack.m_btToWrite == 1)
            {
                if((byte)msgSubPack.m_btDataType == 0)
                {
                    // Data type 0 is read as unsigned.
                    strTmp = BitConverter.ToUInt32(msgSubPack.m_vcbtWriteMsg, 0).ToString();
                }
                else if(msgSubPack.m_btDataType == DBCValueType.eDBCValType_Signed)
                {
                    strTmp = BitConverter.ToInt32(msgSubPack.m_vcbtWriteMsg, 0).ToString();
                }
                else
                {
                    // Any other data type shows the whole byte array as text in the system default
                    // encoding.
                    strTmp = Encoding.Default.GetString(msgSubPack.m_vcbtWriteMsg);
                }
                // The write and read combos are set as opposite pairs: index 1 selects the active
                // direction and index 0 the inactive one.
                comboBox_MsgWrite.SelectedIndex = 1;
                comboBox_MsgRead.SelectedIndex = 0;
            }
            else
            {
                strTmp = "";
                comboBox_MsgWrite.SelectedIndex = 0;
                comboBox_MsgRead.SelectedIndex = 1;
            }

            itxtWriteMsg.Text = strTmp;



            // Any nonzero data mode selects the second mode entry.
            if(msgSubPack.m_btDataMode == 0)
            {
                comboBox_MsgMode.SelectedIndex = 0;
            }
            else
            {
                comboBox_MsgMode.SelectedIndex = 1;
            }
            // The combo index equals the numeric value of the data type, so the combo items must
            // be listed in enum order.
            comboBox_MsgDataType.SelectedIndex = (int)(byte)msgSubPack.m_btDataType;
        }

        /// <summary>
        /// 清空DBC消息里面对应变量的组，不是单指DBC变量，
        /// </summary>
        void ClearDBCVarShowGroup()
        {
            string strTmp;
            strTmp = "";
            textBox_MsgEnableBit.Text = strTmp;
            textBox_MsgStartBit.Text = strTmp;
            textBox_MsgIDName.Text = strTmp;
            
            textBox_MsgName.Text = strTmp;

            textBox_MsgSize.Text = strTmp;
            textBox_Address.Text = strTmp;
            textBox_CmdID.Text = strTmp;

            textBox_MsgFcator.Text = strTmp;
            textBox_MsgOffset.Text = strTmp;
            textBox_MsgMax.Text = strTmp;
            textBox_MsgMin.Text = strTmp;

            textBox_VarID.Text = strTmp;

            textBox_UnitName.Text = strTmp;

            itxtWriteMsg.Text = strTmp;
            // The comment box is emptied here as well, although UpdateDBCVarShowGroup never fills
            // it.
            richTextBox_Comment.Text = strTmp;

            // SelectedIndex -1 leaves the combo boxes with no selection.
            comboBox_MsgWrite.SelectedIndex = -1;
            comboBox_MsgRead.SelectedIndex = -1;
            comboBox_MsgMode.SelectedIndex = -1;
            comboBox_MsgDataType.SelectedIndex = -1;
        }

        /// <summary>
        /// Maps a value type to its row in cmb_SetVarType. The combo order differs from the enum
        /// order, since signed 16 and 32 bit types come before their unsigned ones (s16 is 1, u16
        /// is 2, s32 is 3, u32 is 4). No type maps to index 8.
        /// </summary>
        int getCmbVarTypeIndex(TagValueType btValueType)
        {
            int nIndex = 0;
            switch(btValueType)
            {
                case TagValueType.eValue_u8:
                {
                    nIndex = 0;
                    break;
                }
                case TagValueType.eValue_u16:
                {
                    nIndex = 2;
                    break;
                }
                case TagValueType.eValue_s16:
                {
                    nIndex = 1;
                    break;
                }
                case TagValueType.eValue_u32:
                {
                    nIndex = 4;
                    break;
                }
                case TagValueType.eValue_s32:
                {
                    nIndex = 3;
                    break;
                }
                case TagValueType.eValue_u32u32:
                {
                    // -1 clears the combo selection, because this type has no row.
                    nIndex = -1;
                    break;
                }
                case TagValueType.eValue_u64:
                {
                    nIndex = 5;
                    break;
                }
                case TagValueType.eValue_float:
                {
                    nIndex = 6;
                    break;
                }
                case TagValueType.eValue_double:
                {
                    nIndex = 7;
                    break;
                }
                case TagValueType.eValue_sz16:
                {
                    nIndex = 9;
                    break;
                }
                case TagValueType.eValue_sz32:
                {
                    nIndex = 10;
                    break;
                }
                case TagValueType.eValue_sz64:
                {
                    nIndex = 11;
                    break;
                }
            }
            // Types not listed keep the initial 0 and so show as u8.
            return nIndex;
        }

        /// <summary>
        /// Loads a custom variable into the variable panel: name, unit, type, start value,
        /// auto-update flag and expression. The expression is shown in richTextBox_SetVarValue
        /// through the same position, length and flag fields that name insertion uses, and the form
        /// is then marked changed.
        /// </summary>
        private void UpdateConstomVarInfo(ConstomVar constomVar)
        {
            string strTmp;
            strTmp = "";
            strTmp = new string(constomVar.m_vcchExpStr);

            textBox_SetVarName.Text = new string(constomVar.m_vcchName);
            comboBox_SetVarUnit.Text = new string(constomVar.m_vcchUnit);
            // In reset-step mode the type is shown but cannot be changed.
            cmb_SetVarType.SelectedIndex = getCmbVarTypeIndex(constomVar.m_btValueType);
            if(m_bResetStepMode)
            {
                cmb_SetVarType.Enabled = false;
            }
            else
            {
                cmb_SetVarType.Enabled = true;
            }
            textBox_StartValue.Text = System.Convert.ToString(constomVar.m_dValue);

            // Update times other than Auto and Call leave the checkbox as it was.
            if(constomVar.m_btUpdateTime == EnumVarUpdateTime.eVarUpdateTime_Auto)
            {
                checkBoxAutoUpdate.Checked = true;
            }
            else if(constomVar.m_btUpdateTime == EnumVarUpdateTime.eVarUpdateTime_Call)
            {
                checkBoxAutoUpdate.Checked = false;
            }

            // Resetting the baseline and clearing the box before loading the text lets the loaded
            // expression be taken as the new baseline instead of as an edit.
            m_strLastExpression = "";
            m_bExpressionEdit = false;
            richTextBox_SetVarValue.Text = "";

            // After clearing, SelectionStart is 0, so the recorded insertion runs from 0 to the
            // full expression length and the caret ends after the text.
            m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
            m_bAddVar = true;
            m_nAddVarNameLen = strTmp.Length;
            richTextBox_SetVarValue.Text = strTmp;
            richTextBox_SetVarValue.SelectionStart = m_nAddVarNameLen;

            btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomUpdateExpr);

            richTextBox_SetVarValue.Focus();
            // m_bChanged is set on every load, whatever the edit mode.
            m_bChanged = true;
        }

        /// <summary>
        /// Loads a custom function into the function panel. The stored expression is reformatted to
        /// one semicolon-terminated statement per line, then written to richTextBoxConstomFun so
        /// that the TextChanged handler colors it and takes it as the new baseline.
        /// </summary>
        void UpdateConstomFunInfo(ConstomVar constomVar)
        {
            string strConv = new string(constomVar.m_vcchExpStr);

           
            itxtConstomFunName.Text = new string(constomVar.m_vcchName);

            // Newlines are removed and the text is split on ';', dropping empty pieces. Example:
            // "a=1;\nb=2;\0\0" becomes the pieces "a=1", "b=2" and "\0\0". The NUL-only piece
            // trims to empty and is dropped, giving "a=1;\nb=2;\n".
            string strNoNewline = strConv.Replace("\n", "");
            string strStatement = "";
            string strVar = "";
            string[] separateStringArray = strNoNewline.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < separateStringArray.Count(); i++)
            {
                strStatement = separateStringArray[i];
                // Trailing and leading NUL characters from the fixed-size character array are
                // trimmed. Other whitespace inside a statement is kept.
                strStatement = strStatement.Trim("\0".ToCharArray());
                if(strStatement.Length != 0)
                {
                    strStatement += ";";

                    strVar += strStatement;

                    strVar += "\n";
                }
            }

            // Clearing the baseline first makes the handler, which runs when Text is set to "",
            // take the empty-text early return. The handler's next run then stores strVar as the
            // baseline without setting m_bExpressionEdit.
            m_strLastExpression = "";
            m_bExpressionEdit = false;
            richTextBoxConstomFun.Text = "";

            // The box is empty here, so the position is 0. With the length of strVar, the handler
            // puts the caret at 0 + strVar.Length, the end of the loaded text.
            m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
            m_bAddConstomFun = true;
            m_nAddConstomFunNameLen = strVar.Length;
            richTextBoxConstomFun.Text = strVar;
            // Setting Text just ran the handler, which already moved the caret; this sets the same
            // end position again.
            richTextBoxConstomFun.SelectionStart = m_nAddConstomFunNameLen;

            btn_SaveConstomFun.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomFunUpdate);

            richTextBoxConstomFun.Focus();
            m_bChanged = true;
        }

        /// <summary>
        /// Resets the function panel to a new function named "NewFun1". The baseline is reset
        /// before the text is cleared, so the handler's empty-text path runs and the next typed
        /// text becomes the new baseline.
        /// </summary>
        void ClearConstomFunInfo()
        {
            string strTmp;
            strTmp = "";

            itxtConstomFunName.Text = "NewFun1";
            itxtConstomFunName.Focus();

            m_strLastExpression = "";
            m_bExpressionEdit = false;
            richTextBoxConstomFun.Text = strTmp;

            // Only counts as a change while the function editor (edit type 2) is the active one.
            if(m_btCurEditVarType == 2)
            {
                m_bChanged = true;
            }
        }
        /// <summary>
        /// Resets the variable panel to a new variable named "NewName1" with start value "0", no
        /// type, no auto update and an editable type combo. The baseline is reset the same way as
        /// for the function panel.
        /// </summary>
        void ClearVarInfo()
        {
            string strTmp;
            strTmp = "";

            textBox_SetVarName.Text = "NewName1";
            comboBox_SetVarUnit.Text = strTmp;
            cmb_SetVarType.SelectedIndex = -1;
            textBox_StartValue.Text = "0";
            checkBoxAutoUpdate.Checked = false;
            textBox_SetVarName.Focus();
            cmb_SetVarType.Enabled = true;
            m_strLastExpression = "";
            m_bExpressionEdit = false;
            richTextBox_SetVarValue.Text = strTmp;
            // Only counts as a change while the variable editor (edit type 1) is the active one.
            if(m_btCurEditVarType == 1)
            {
                m_bChanged = true;
            }

        }

        /// <summary>
        /// Shows a certain variable in the variable panel. The expression box holds a descriptive
        /// comment instead of an expression, and the save button shows a label with the masked
        /// variable ID.
        /// </summary>
        void UpdateCertainInfo(ConstomVar constomVar)
        {
            string strTmp;
            textBox_SetVarName.Text = new string(constomVar.m_vcchName);
            comboBox_SetVarUnit.Text = new string(constomVar.m_vcchUnit);
            // getCmbVarTypeIndex would also give -1 for u32u32; the check makes that case
            // explicit.
            if(constomVar.m_btValueType != TagValueType.eValue_u32u32)
            {
                cmb_SetVarType.SelectedIndex = getCmbVarTypeIndex(constomVar.m_btValueType);
            }
            else
            {
                cmb_SetVarType.SelectedIndex = -1;
            }
            textBox_StartValue.Text = System.Convert.ToString(constomVar.m_dValue);
            cmb_SelOp.SelectedIndex = -1;
            cmb_SelFun.SelectedIndex = -1;
            m_strLastExpression = "";
            m_bExpressionEdit = false;
            richTextBox_SetVarValue.Text = "";
            // Auto update is always shown as checked for certain variables, whatever their stored
            // update time.
            checkBoxAutoUpdate.Checked = true;



            strTmp = new string(constomVar.m_vcchName);
            // The three wildcard auxiliary names show a localized comment. The pressure name
            // reuses the temperature comment entry.
            if(strTmp.Equals("AuxVolt_?"))
            {
                strTmp = "AuxVolt_";
                strTmp = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxVoltComment);
            }
            else if(strTmp.Equals("AuxTemp_?"))
            {
                strTmp = "AuxTemp_";
                strTmp = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxTempComment);
            }
            else if(strTmp.Equals("AuxPressure_?"))
            {
                strTmp = "AuxPressure_";
                strTmp = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxTempComment);

            }
            else
            {
                // Other names take a comment derived from the variable ID cast to TagID_Certain.
                // The comment is also stored back into the passed constomVar, so the caller's
                // object changes.
                constomVar.m_vcchComment = Misc.CertainVarCommentToEStr((TagID_Certain)constomVar.m_dwVarID).ToArray();
                strTmp = new string(constomVar.m_vcchComment);
            }
            richTextBox_SetVarValue.Text = strTmp;

            // Same ID display as the DBC panel: low 20 bits times 4 in eight hex digits. Example:
            // 0x12 gives 0x48, shown as "[00000048]" below a blank line.
            uint dwCurEditArrayVarID;
            dwCurEditArrayVarID = constomVar.m_dwVarID;
            dwCurEditArrayVarID &= 0xFFFFF;
            dwCurEditArrayVarID *= 4;
            strTmp = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainVar) + "\n\n[" + dwCurEditArrayVarID.ToString("x8") + "]";
            btn_Save.Text = strTmp;

        }

        /// <summary>
        /// Deletes every entry in the current selection m_CtrlConstomVarS, asking for each one. It
        /// then refreshes the list, leaves multi-select mode and empties the selection.
        /// </summary>
        void menuItemDel_Click(object sender, EventArgs e)
        {
            ConstomVar constomVar = new ConstomVar();
            // The loop runs over the selection list, and removals happen in m_AddConstomVarS, so
            // the loop index is never disturbed.
            for(int iCnt = 0; iCnt < m_CtrlConstomVarS.m_vcConstomVar.Count; iCnt++)
            {
                constomVar = m_CtrlConstomVarS.m_vcConstomVar[iCnt];
                if(constomVar != null)
                {
                    // Only customer variables and customer functions can be deleted; for any other
                    // source a message is shown and the entry is skipped.
                    if(constomVar.m_btVarSrc != EnumConstomType.eConstomType_ConstomerVar && constomVar.m_btVarSrc != EnumConstomType.eConstomType_ConstomerFun)
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomNotDelCetainVar));
                    }
                    else
                    {
                        string strTmp;
                        strTmp = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomDel) + " ：" + new string(constomVar.m_vcchName);

                        // Asks for each entry by name, with No as the default button; only a Yes
                        // deletes it.
                        if(MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomYseNoDelConstomVar), strTmp,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            if(constomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                            {
                                ClearConstomFunInfo();
                            }
                            else
                            {
                                ClearVarInfo();
                            }
                            
                            // In reset-step mode the entry is flagged as deleted instead of
                            // removed, so it stays in the collection and its source marks it.
                            if(m_bResetStepMode)
                            {
                                m_CtrlConstomVarS.m_vcConstomVar[iCnt].m_btVarSrc = EnumConstomType.eConstomType_ConstomerResetDel;
                            }
                            else
                            {
                                // Outside reset-step mode the object is removed by reference from
                                // m_AddConstomVarS.
                                m_AddConstomVarS.m_vcConstomVar.Remove(constomVar);
                            }
                        }
                    }
                }
            }
            // The list is refreshed only if something was selected; the selection is then cleared
            // even if nothing was deleted.
            if(m_CtrlConstomVarS.m_vcConstomVar.Count > 0)
            {
                FreshUIConstomVarList();
            }
            // Ends multi-select mode so the next bCopyCtrlConstomVarS call starts a fresh
            // selection.
            m_bCtrl = false;
            m_CtrlConstomVarS.m_vcConstomVar.Clear();
        }


        /// <summary>
        /// Inserts the name from the clicked grid cell at the caret of the active editor: variable
        /// expression for edit type 1, function for edit type 2. Before changing the text it
        /// records the caret position, the name length and the insertion flag, so the editor's
        /// TextChanged handling can place the caret after the name.
        /// </summary>
        void menuItemInsertExp_Click(object sender, EventArgs e)
        {
            // Needs a valid clicked cell in columns 0 to 7; an empty cell inserts nothing.
            if(m_nCol < 0 || m_nRow < 0)
            {
                return;
            }
            if(m_nCol > 7)
            {
                return;
            }
            string strTmp;

            strTmp = "";
            strTmp = dataGridView[m_nCol, m_nRow].Value.ToString();

            if(strTmp.Equals(""))
            {
                return;
            }

            // Columns 0 to 3 hold variable names. The wildcard auxiliary names are inserted
            // without the trailing '?': "AuxTemp_?" becomes "AuxTemp_".
            if(m_nCol < 4)
            {
                if(strTmp.Equals("AuxVolt_?") || strTmp.Equals("AuxTemp_?") || strTmp.Equals("AuxPressure_?"))
                {
                    if(strTmp.Equals("AuxVolt_?"))
                    {
                        strTmp = "AuxVolt_";
                    }
                    else if(strTmp.Equals("AuxTemp_?"))
                    {
                        strTmp = "AuxTemp_";
                    }
                    else if(strTmp.Equals("AuxPressure_?"))
                    {
                        strTmp = "AuxPressure_";
                    }

                    // The position, flag and length are set even in read-only mode, but only in
                    // writable mode is the text changed.
                    if(m_btCurEditVarType == 1)
                    {
                        m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
                        m_bAddVar = true;
                        m_nAddVarNameLen = strTmp.Length;
                        if(!m_bReadOnly)
                        {
                            richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strTmp);
                        }
                    }
                    else if(m_btCurEditVarType == 2)
                    {
                        m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
                        m_bAddConstomFun = true;
                        m_nAddConstomFunNameLen = strTmp.Length;
                        if(!m_bReadOnly)
                        {
                            richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strTmp);
                        }
                    }

                }
                else
                {
                    // Other names are inserted only if a custom variable with that name exists,
                    // and the stored name is used.
                    ConstomVar con = new ConstomVar();
                    con = m_AddConstomVarS.gGetConstomVarByName(strTmp);
                    if(con != null)
                    {
                        strTmp = new string(con.m_vcchName);

                        if(m_btCurEditVarType == 1)
                        {
                            m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
                            m_bAddVar = true;
                            m_nAddVarNameLen = strTmp.Length;
                            if(!m_bReadOnly)
                            {
                                richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strTmp);
                            }
                        }
                        else if(m_btCurEditVarType == 2)
                        {
                            m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
                            m_bAddConstomFun = true;
                            m_nAddConstomFunNameLen = strTmp.Length;
                            if(!m_bReadOnly)
                            {
                                richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strTmp);
                            }
                        }
                    }
                }
            }
            else if(m_nCol >= 4 && m_nCol <= 5)
            {
                // Columns 4 and 5 are also looked up among the custom variables.
                ConstomVar con = new ConstomVar();
                con = m_AddConstomVarS.gGetConstomVarByName(strTmp);
                if(con != null)
                {
                    strTmp = new string(con.m_vcchName);

                    if(m_btCurEditVarType == 1)
                    {
                        m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
                        m_bAddVar = true;
                        m_nAddVarNameLen = strTmp.Length;
                        if(!m_bReadOnly)
                        {
                            richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strTmp);
                        }
                    }
                    else if(m_btCurEditVarType == 2)
                    {
                        m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
                        m_bAddConstomFun = true;
                        m_nAddConstomFunNameLen = strTmp.Length;
                        if(!m_bReadOnly)
                        {
                            richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strTmp);
                        }
                    }
                }
            }
            else if(m_nCol > 5)
            {
                // Columns 6 and 7 are looked up among the message sub-packs in m_MsgPackAddS.
                MsgSubPackT con = new MsgSubPackT();
                con = m_MsgPackAddS.gGetMsgSubPackTByName(strTmp);
                if(con != null)
                {
                    strTmp = new string(con.m_vcchName);
                    if(m_btCurEditVarType == 1)
                    {
                        m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
                        m_bAddVar = true;
                        m_nAddVarNameLen = strTmp.Length;
                        if(!m_bReadOnly)
                        {
                            richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strTmp);
                        }
                        else
                        {
                            richTextBox_SetVarValue.Text = "";
                        }
                    }
                    else if(m_btCurEditVarType == 2)
                    {
                        m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
                        m_bAddConstomFun = true;
                        m_nAddConstomFunNameLen = strTmp.Length;
                        if(!m_bReadOnly)
                        {
                            richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strTmp);
                        }
                        else
                        {
                            richTextBox_SetVarValue.Text = "";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Toggles a custom variable in the selection list m_CtrlConstomVarS. Outside multi-select
        /// mode the list is cleared first, so it holds at most this one entry. The method always
        /// returns true.
        /// </summary>
        bool bCopyCtrlConstomVarS(ConstomVar constomVar)
        {
            if(!m_bCtrl)
            {
                m_CtrlConstomVarS.m_vcConstomVar.Clear();
            }
            string strName;
            strName = new string(constomVar.m_vcchName);

            // Entries are matched by name, not by reference.
            ConstomVar con = m_CtrlConstomVarS.gGetConstomVarByName(strName);
            if(con != null)
            {
                // A present customer variable or function is removed, so a second click deselects
                // it. A present entry of another source stays selected.
                if(con.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar ||
                    con.m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                {
                    m_CtrlConstomVarS.m_vcConstomVar.Remove(con);
                }
            }
            else
            {
                // An entry not yet present is added by reference, not as a copy.
                m_CtrlConstomVarS.m_vcConstomVar.Add(constomVar);
            }

            // The result is the same whether the entry was added, removed or left in place.
            return true;
        }
    }
}
