/*
 * Backs a Windows Forms dialog where custom variables and functions are defined, checked and
 * listed. Saving a function runs SaveConstomFun, which checks the name, checks how each
 * ';'-separated statement ends, runs CheckVarSetValue, and then has CheckExprValid compile every
 * statement through ReversePolish. Only when all of these pass is the entry added to or replaced
 * in m_AddConstomVarS, and then FreshUIConstomVarList rebuilds the 8-column grid from that list.
 * The expression editor's TextChanged handler redraws its own text with colors for brackets and
 * known function names. The handler tracks edits through m_strLastExpression, m_bExpressionEdit
 * and m_bChanged, and a successful save resets these.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;

namespace PridaLix
{
    public partial class winConstomVar : Form
    {
        /// <summary>
        /// Returns true without parsing when the name or the expression is empty after NUL
        /// trimming, or when the source kind is none of the three handled below. Returns false and
        /// shows a message box when any statement fails to parse, or always for a ResetDel source.
        /// Compiled codes from every statement are collected into allCondeS.
        /// </summary>
        private bool CheckExprValid(ConstomVar hConstomVar)
        {
            // casesCodeS holds the codes of one statement at a time and is cleared before each
            // parse; allCondeS accumulates the codes of all statements in order.
            ExcuteCodeS allCondeS = new ExcuteCodeS();
            ExcuteCodeS casesCodeS = new ExcuteCodeS();
            ReversePolish reversePolish = new ReversePolish();

            // These tables are created empty on every call. Of the tables passed to the parser,
            // only m_AddConstomVarS and m_PtrVarS come from the form.
            FConstVarS mFConstVarS = new FConstVarS();
            IntConstVarS mIntConstVarS = new IntConstVarS();
            U32ConstVarS mU32ConstVarS = new U32ConstVarS();
            MsgSubPackTS mSubPackTS = new MsgSubPackTS();
            VirtualDBCSwitchVarS mVirtualDBCSwitchVarS = new VirtualDBCSwitchVarS();
            InterMediateVarS mInterMediateVarS = new InterMediateVarS();

            // Each ID assignment takes dwVarID by ref and may advance it. Resetting dwVarID before
            // each call makes each table start from its own base, whatever the previous call left
            // in the variable.
            uint dwVarID = 16384u;
            CheckMsgPackAddS.TransSubMsgToSubPackTSNew(ref mSubPackTS, mVirtualDBCSwitchVarS, ref dwVarID, m_btsmbusdbcMode);
            
            dwVarID = 17384u;
            SetInterMediateVarID(ref dwVarID, ref mInterMediateVarS);
            
            dwVarID = 18896u;
            m_AddConstomVarS.SetVarID(ref dwVarID, m_bResetStepMode);

            string strConstomName = "";
            // m_vcchName is a char array that may carry '\0' padding; trimming turns
            // {'a','b','\0','\0'} into "ab" before the emptiness test.
            strConstomName = new string(hConstomVar.m_vcchName);
            strConstomName = strConstomName.Trim("\0".ToCharArray());
            // An unnamed variable has nothing to check and counts as valid.
            if (strConstomName.Length == 0)
            {
                return true;
            }
            string errInfo = "";

            string strConstomExp = "";

            strConstomExp = new string(hConstomVar.m_vcchExpStr);
            strConstomExp = strConstomExp.Trim("\0".ToCharArray());
            if (strConstomExp.Length == 0)
            {
                return true;
            }
            if (hConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
            {
                // Turns the bare expression into an assignment so the parser sees a full
                // statement: name "V" with expression "x+1" becomes "V=x+1".
                strConstomExp = strConstomName + "=" + strConstomExp;
                casesCodeS.m_vcExcuteCodes.Clear();
                // The type code passed to the parser is 0 unless the variable's value type is
                // float, in which case it is 7.
                byte byVarType = 0;
                if (hConstomVar.m_btValueType == TagValueType.eValue_float)
                {
                    byVarType = 7;
                }
                // errInfo is passed by ref, so any text the parser writes there is shown before
                // returning false.
                if (!reversePolish.ExplainPoloshUseID(byVarType, ref strConstomExp, ref m_AddConstomVarS, ref m_PtrVarS, ref mInterMediateVarS, ref mFConstVarS, ref mIntConstVarS, ref mU32ConstVarS, ref casesCodeS, ref mSubPackTS, ref errInfo))
                {
                    MessageBox.Show(errInfo);
                    return false;
                }
                // Called after each successful parse with the number of codes that statement
                // produced, before those codes are copied out.
                reversePolish.CancelExcuteStatus(casesCodeS.m_vcExcuteCodes.Count, ref mInterMediateVarS, ref casesCodeS);
                // Appends the statement's codes to allCondeS in their original order.
                for (int i = 0; i < casesCodeS.m_vcExcuteCodes.Count; i++)
                {
                    ExcuteCode mCode = new ExcuteCode();
                    mCode = casesCodeS.m_vcExcuteCodes[i];
                    allCondeS.m_vcExcuteCodes.Add(mCode);
                }
            }
            else if (hConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
            {
                string strBuff = "";
                // Splits the function body into statements. "a=1;;b=2;" gives ["a=1","b=2"]
                // because RemoveEmptyEntries drops the empty pieces.
                string[] funStrs = strConstomExp.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < funStrs.Count(); j++)
                {
                    strBuff = funStrs[j];
                    // Only NUL characters are trimmed, so whitespace stays part of the statement.
                    // A piece that becomes empty is skipped.
                    strBuff = strBuff.Trim('\0');
                    if (strBuff.Length != 0)
                    {
                        casesCodeS.m_vcExcuteCodes.Clear();
                        // Function statements are always parsed with type code 0, whatever
                        // m_btValueType is.
                        if (!reversePolish.ExplainPoloshUseID(0, ref strBuff, ref m_AddConstomVarS, ref m_PtrVarS, ref mInterMediateVarS, ref mFConstVarS, ref mIntConstVarS, ref mU32ConstVarS, ref casesCodeS, ref mSubPackTS, ref errInfo))
                        {
                            MessageBox.Show(errInfo);
                            return false;
                        }
                        reversePolish.CancelExcuteStatus(casesCodeS.m_vcExcuteCodes.Count, ref mInterMediateVarS, ref casesCodeS);
                        for (int i = 0; i < casesCodeS.m_vcExcuteCodes.Count; i++)
                        {
                            ExcuteCode mCode = new ExcuteCode();
                            mCode = casesCodeS.m_vcExcuteCodes[i];
                            allCondeS.m_vcExcuteCodes.Add(mCode);
                        }
                    }
                }
            }
            else if (hConstomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel)
            {
                // A ResetDel entry is always rejected. The message uses the untrimmed name array.
                errInfo = new string(hConstomVar.m_vcchName) + " Var Error!";
                MessageBox.Show(errInfo);
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// The Boolean result of SaveConstomFun is not used here; all feedback reaches the user
        /// through message boxes.
        /// </summary>
        private void btn_SaveConstomFun_Click(object sender, EventArgs e)
        {
            SaveConstomFun();
        }

        /// <summary>
        /// Save custom function
        /// </summary>
        /// <returns></returns>
        private bool SaveConstomFun()
        {
            // Control runs through name checks, then an edit-or-add branch. Each branch checks how
            // every statement ends, calls CheckVarSetValue and CheckExprValid, and only then
            // writes to m_AddConstomVarS. Any failure returns false before the list or the grid
            // changes.
            string errInfo = "";
            string strBuff = "";
            string strrichtxt = "";

            // Template for the saved entry: a function source with a u32 value type, unit 0xff,
            // update on call, and status defined. The name and expression are filled in later.
            ConstomVar tempConstomVar = new ConstomVar();
            tempConstomVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerFun;
            tempConstomVar.m_dValue = 0;
            tempConstomVar.m_btValueType = TagValueType.eValue_u32;
            tempConstomVar.m_dwUnit = 0xff;
            tempConstomVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Call;
            tempConstomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;

            //Get the controls values	
            strrichtxt = itxtConstomFunName.Text;
            // The name must be non-empty and must not begin with a digit. The loop tests "0"
            // through "9" as prefixes, so "3abc" is rejected and "a3" passes.
            if (strrichtxt.Length <= 0)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                return false;
            }
            for (int i = 0; i <= 9; i++)
            {
                if (strrichtxt.StartsWith(i.ToString()))
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                    return false;
                }
            }

            // Linear search by exact name. N1 gets the index of the first match. The stored char
            // array is converted without NUL trimming, so the comparison includes any padding.
            int N1 = -1;
            bool bHaveSetVar = false;
            for (int i = 0; i < m_AddConstomVarS.m_vcConstomVar.Count; i++)
            {
                if (new string(m_AddConstomVarS.m_vcConstomVar[i].m_vcchName) == strrichtxt)
                {
                    bHaveSetVar = true;
                    N1 = i;
                    break;
                }
            }

            // A name equal to any DBC message name in m_vcStringMsgName is rejected, and focus
            // moves to textBox_SetVarName.
            foreach (string strName in m_vcStringMsgName)
            {
                if (strName == strrichtxt)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomSetVarName) + " \"" + strrichtxt + "\" DBC " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomExistRetryInput));
                    textBox_SetVarName.Focus();
                    return false;
                }
            }
            // An existing name takes the edit path and a new name takes the add path. Both run the
            // same validation.
            if (bHaveSetVar)
            {
                bool IsEditExisting = true;

                strrichtxt = itxtConstomFunName.Text;
                strBuff = richTextBoxConstomFun.Text;
                // Removes "\n" so multi-line editor text becomes a single line. Other characters
                // such as "\r" are kept.
                strBuff = strBuff.Replace("\n", "");

                //Check variable validation
                string rootFunStr = "";
                string srcAuxExpS = "";
                srcAuxExpS = strBuff;
                // PreFixZeroToExpr works on the copy srcAuxExpS by ref. The checks below use that
                // copy, while strBuff, which gets stored, is left as typed.
                PreFixZeroToExpr(ref srcAuxExpS);
                string[] funStrs = srcAuxExpS.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < funStrs.Count(); i++)
                {
                    rootFunStr = funStrs[i];
                    rootFunStr = rootFunStr.Trim('\0');
                    // The last character of each statement must be a closing bracket, a space, an
                    // ASCII letter or digit, or '_'. "a=b+" ends in '+', so it is rejected and the
                    // offending statement is shown.
                    char ch = rootFunStr[rootFunStr.Length - 1];
                    if (ch == ')'
                        || ch == ']'
                        || ch == '}'
                        || ch == ' '
                        || (ch >= 'a' && ch <= 'z')
                        || (ch >= 'A' && ch <= 'Z')
                        || (ch >= '0' && ch <= '9')
                        || (ch == '_'))
                    { }
                    else
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomCheckFailed) + " : " + rootFunStr
                            + " : " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomRetryInput));
                        return false;
                    }
                }

                // The name and the prepared expression go to CheckVarSetValue. On failure, errInfo
                // is placed into the message between the two localized strings.
                if (CheckVarSetValue(strrichtxt, ref srcAuxExpS, ref errInfo))
                {
                    // The stored expression is strBuff, with newlines removed but without the
                    // PreFixZeroToExpr change. The comment field is given the same array as the
                    // name.
                    tempConstomVar.m_vcchName = (strrichtxt).ToArray<char>();
                    tempConstomVar.m_vcchExpStr = (strBuff).ToArray<char>();
                    tempConstomVar.m_vcchComment = tempConstomVar.m_vcchName;
                    #region Add new message
                    // CheckExprValid runs before the list is touched, so a failed parse leaves the
                    // existing entry as it was.
                    if (!CheckExprValid(tempConstomVar))
                    {
                        return false;
                    }
                    // The replacement keeps the old entry's m_dwVarID, so the variable's ID stays
                    // the same across edits.
                    if (IsEditExisting && N1 >= 0 && N1 < m_AddConstomVarS.m_vcConstomVar.Count)
                    {
                        tempConstomVar.m_dwVarID = m_AddConstomVarS.m_vcConstomVar[N1].m_dwVarID;
                        m_AddConstomVarS.m_vcConstomVar[N1] = tempConstomVar;
                    }
                    // After a successful save, the edit-tracking state is reset. The next
                    // TextChanged then takes the current text as a new baseline and does not count
                    // it as an edit.
                    m_strLastExpression = "";
                    m_bExpressionEdit = false;
                    bEditMode = false;
                    m_bChanged = false;
                    #endregion 
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomCheckFailed) + errInfo + ", " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomRetryInput));
                    return false;
                }
            }
            else
            {
                #region Add new constom var
                strrichtxt = itxtConstomFunName.Text;
                strBuff = richTextBoxConstomFun.Text;
                strBuff = strBuff.Replace("\n", "");

                //Check variable validation
                string rootFunStr1 = "";
                string srcAuxExpS1 = "";
                srcAuxExpS1 = strBuff;
                PreFixZeroToExpr(ref srcAuxExpS1);
                string[] funStrs1 = srcAuxExpS1.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < funStrs1.Count(); i++)
                {
                    rootFunStr1 = funStrs1[i];
                    rootFunStr1 = rootFunStr1.Trim('\0');
                    char ch = rootFunStr1[rootFunStr1.Length - 1];
                    if (ch == ')'
                        || ch == ']'
                        || ch == '}'
                        || ch == ' '
                        || (ch >= 'a' && ch <= 'z')
                        || (ch >= 'A' && ch <= 'Z')
                        || (ch >= '0' && ch <= '9')
                        || (ch == '_'))
                    { }
                    else
                    {
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomCheckFailed) + " : " + rootFunStr1
                            + " : " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomRetryInput));
                        return false;
                    }
                }

                if (CheckVarSetValue(strrichtxt, ref srcAuxExpS1, ref errInfo))
                {
                    tempConstomVar.m_vcchName = (strrichtxt).ToArray<char>();
                    tempConstomVar.m_vcchExpStr = (strBuff).ToArray<char>();
                    tempConstomVar.m_vcchComment = tempConstomVar.m_vcchName;
                    // A new entry starts with ID 0 and is marked defined again before validation.
                    tempConstomVar.m_dwVarID = 0;
                    tempConstomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
                    if (!CheckExprValid(tempConstomVar))
                    {
                        return false;
                    }
                    // New entries go at the end of the list. FreshUIConstomVarList places entries
                    // in list order, so this one appears last in its column.
                    m_AddConstomVarS.m_vcConstomVar.Add(tempConstomVar);
                    m_strLastExpression = "";
                    m_bExpressionEdit = false;
                    bEditMode = false;
                    m_bChanged = false;
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomCheckFailed) + errInfo + ", " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomRetryInput));
                    return false;
                }
                #endregion
            }
            // The grid is rebuilt only on the two success paths; every failure returns before this
            // line.
            FreshUIConstomVarList();
            return true;
        }

        /// <summary>
        /// True when the ID lies in the sequence 24117320 + 3·i for i from 0 to 255. For example,
        /// 24117323 matches at i = 1, and the last member is 24117320 + 765 = 24118085. 24117321
        /// never matches.
        /// </summary>
        private bool bIsAuxVolt(uint dwAuxVarID) 
        {
            uint comVarID = 0;
            bool bIsAuxVolt = false;
            for (int i = 0; i < 256; i++)
            {
                comVarID = (uint)(24117320L + i * 3);
                if (dwAuxVarID == comVarID)
                {
                    bIsAuxVolt = true;
                    break;
                }
            }
            return bIsAuxVolt;
        }

        /// <summary>
        /// Same scan with the base shifted by one: 24117321 + 3·i, ending at 24118086. Its members
        /// differ from bIsAuxVolt's by their remainder mod 3, so no ID satisfies both.
        /// </summary>
        private bool bIsAuxTemp(uint dwAuxVarID)
        {
            uint comVarID = 0;
            bool bIsAuxTemp = false;
            for (int i = 0; i < 256; i++)
            {
                comVarID = (uint)(24117321L + i * 3);
                if (dwAuxVarID == comVarID)
                {
                    bIsAuxTemp = true;
                    break;
                }
            }
            return bIsAuxTemp;
        }

        /// <summary>
        /// Rebuilds the grid. Columns 0–3 hold certain variables four to a row, column 4 holds
        /// custom variables, column 5 holds functions, and in DBC mode columns 6–7 hold message
        /// names two to a row. The row count is chosen first so every column fits.
        /// </summary>
        private void FreshUIConstomVarList()
        {
            int N1 = 0;
            int nFunCount = 0;
            int j = 0;

            bool bHaveAuxVolt = true;
            bool bHaveAuxTemp = true;

            // Starts from the number of certain variables shown. It is turned into a row count
            // below.
            N1 = mCertainAssist.m_nShowCertainVarCount;

            Color rowBackgroundGray = Color.FromArgb(243, 243, 243);
            string strConstomBuff = "";
            // Only entries past m_nCertainVarCount are counted. j counts custom variables and
            // nFunCount counts functions; other kinds are not counted.
            if (m_AddConstomVarS.m_vcConstomVar.Count > mCertainAssist.m_nCertainVarCount)
            {
                for (int i = mCertainAssist.m_nCertainVarCount; i < m_AddConstomVarS.m_vcConstomVar.Count; i++)
                {
                    if (m_AddConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                    {
                        j++;
                    }
                    else if (m_AddConstomVarS.m_vcConstomVar[i].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                    {
                        nFunCount++;
                    }
                }
            }

            // Ceiling division by 4, since certain variables fill four columns per row. For
            // example, 10 variables need 3 rows and 8 need 2.
            if (N1 % 4 > 0)
                N1 = N1 / 4 + 1;
            else
                N1 = N1 / 4;

            // The row count becomes the largest of the certain-variable rows, the custom-variable
            // count and the function count, since columns 4 and 5 use one row per entry.
            if (N1 < j)
            {
                N1 = j;
            }
            if (N1 < nFunCount)
            {
                N1 = nFunCount;
            }
            //Make room for the message name list
            if (m_btsmbusdbcMode != 0)
            {
                int nMsgCount = 0;
                nMsgCount = m_vcStringMsgName.Count();
                if (nMsgCount > 0)
                {
                    if (nMsgCount % 2 > 0)
                    {
                        if (N1 < nMsgCount / 2 + 1)
                            N1 = nMsgCount / 2 + 1;
                    }
                    else if (N1 < nMsgCount / 2)
                        N1 = nMsgCount / 2;
                }
            }

            // Both flags start false so each auxiliary group yields exactly one placeholder cell.
            bHaveAuxVolt = false;
            bHaveAuxTemp = false;

            // Records the computed row count before any extra blank rows are added.
            m_nRealRowCount = N1;
            dataGridView.Rows.Clear();
            
            for (int k = 0; k < N1; k++)//行
            {
                strConstomBuff = "";
                dataGridView.Rows.Add();
                // Every cell starts empty. Columns 0–3 and 6–7 are painted gray, and columns 4–5
                // keep their default background.
                for (int z = 0; z < 8; z++)//列
                {
                    dataGridView.Rows[k].Cells[z].Value = "";
                    if (z <= 3 || z >= 6)
                    {
                        dataGridView.Rows[k].Cells[z].Style.BackColor = rowBackgroundGray;
                    }
                }
            }
            int H1 = dataGridView.Rows.Count;
            // When the custom-variable or function column sets the height, five more blank rows
            // are added. These leave room for m_sessionCustomVar, which is written below at the
            // next free row of those columns.
            if (N1 == j || N1 == nFunCount)
            {
                for (int k = 0; k < 5; k++)//行
                {
                    dataGridView.Rows.Add();
                    for (int z = 0; z < 8; z++)//列
                    {
                        dataGridView.Rows[H1 + k].Cells[z].Value = "";
                        if (z <= 3 || z >= 6)
                        {
                            dataGridView.Rows[H1 + k].Cells[z].Style.BackColor = rowBackgroundGray;
                        }
                    }
                }
            }

            // HangIndex1 and HangIndex5 are the row and column inside the 0–3 block. HangIndex2
            // and HangIndex3 are the next free rows of columns 4 and 5. HangIndex4 and J1 are the
            // row and column offset for the message-name block.
            int HangIndex1 = 0, HangIndex2 = 0, HangIndex3 = 0, HangIndex4 = 0, HangIndex5 = 0;
            uint dwConstomVarID;
            bool bIsConstomVarID;
            int J1 = 0;
            for (int k = 0; k < m_AddConstomVarS.m_vcConstomVar.Count; k++)
            {
                // Walks the whole list, including the certain entries that the counting loop above
                // skipped.
                dwConstomVarID = m_AddConstomVarS.m_vcConstomVar[k].m_dwVarID;
                // All auxiliary voltage IDs collapse into one "AuxVolt_?" cell at the position of
                // the first one found. Later ones are skipped by continue.
                bIsConstomVarID = bIsAuxVolt(dwConstomVarID);
                if (bIsConstomVarID)
                {
                    if (!bHaveAuxVolt)
                    {
                        bHaveAuxVolt = true;
                        strConstomBuff = "AuxVolt_?";
                        dataGridView.Rows[HangIndex1].Cells[HangIndex5].Value = strConstomBuff;
                        // Advances across columns 0–3, then wraps: from column 3 the next cell is
                        // column 0 of the following row.
                        if (HangIndex5 < 3)
                        {
                            HangIndex5++;
                        }
                        else
                        {
                            HangIndex1++;
                            HangIndex5 = 0;
                        }
                    }
                    continue;
                }
                bIsConstomVarID = bIsAuxTemp(dwConstomVarID);
                if (bIsConstomVarID)
                {
                    if (!bHaveAuxTemp)
                    {
                        bHaveAuxTemp = true;
                        strConstomBuff = "AuxTemp_?";
                        dataGridView.Rows[HangIndex1].Cells[HangIndex5].Value = strConstomBuff;
                        if (HangIndex5 < 3)
                        {
                            HangIndex5++;
                        }
                        else
                        {
                            HangIndex1++;
                            HangIndex5 = 0;
                        }
                    }
                    continue;
                }

                // Entries with either of these two IDs are never placed in the grid.
                if (m_AddConstomVarS.m_vcConstomVar[k].m_dwVarID == 24118103u || m_AddConstomVarS.m_vcConstomVar[k].m_dwVarID == 24118104u)
                {
                    continue;
                }
                // Certain variables fill the four-column block in the same left-to-right, wrapping
                // order as the auxiliary placeholders.
                if (m_AddConstomVarS.m_vcConstomVar[k].m_btVarSrc == EnumConstomType.eConstomType_Certain)//Certain Var
                {
                    strConstomBuff = new string(m_AddConstomVarS.m_vcConstomVar[k].m_vcchName);
                    dataGridView.Rows[HangIndex1].Cells[HangIndex5].Value = strConstomBuff;
                    if (HangIndex5 < 3)
                    {
                        HangIndex5++;
                    }
                    else
                    {
                        HangIndex1++;
                        HangIndex5 = 0;
                    }
                }
                else if (m_AddConstomVarS.m_vcConstomVar[k].m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
                {
                    strConstomBuff = new string(m_AddConstomVarS.m_vcConstomVar[k].m_vcchName);
                    // Post-increment writes at the current row, then moves column 4 down by one.
                    dataGridView.Rows[HangIndex2++].Cells[4].Value = strConstomBuff;
                }
                else if (m_AddConstomVarS.m_vcConstomVar[k].m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
                {
                    strConstomBuff = new string(m_AddConstomVarS.m_vcConstomVar[k].m_vcchName);
                    dataGridView.Rows[HangIndex3++].Cells[5].Value = strConstomBuff;
                }
            }
            // The session variable is written after all list entries, in column 4 or 5 depending
            // on its source kind.
            if (m_sessionCustomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerVar)
            {
                strConstomBuff = new string(m_sessionCustomVar.m_vcchName);
                dataGridView.Rows[HangIndex2++].Cells[4].Value = strConstomBuff;
            }
            else if (m_sessionCustomVar.m_btVarSrc == EnumConstomType.eConstomType_ConstomerFun)
            {
                strConstomBuff = new string(m_sessionCustomVar.m_vcchName);
                dataGridView.Rows[HangIndex3++].Cells[5].Value = strConstomBuff;
            }

            // Names alternate between columns 6 and 7. For names a, b, c: row 0 gets a in column 6
            // and b in column 7, and row 1 gets c in column 6.
            if (m_btsmbusdbcMode != 0)
            {
                for (int k = 0; k < m_vcStringMsgName.Count; k++)
                {
                    strConstomBuff = m_vcStringMsgName[k];
                    dataGridView.Rows[HangIndex4].Cells[J1 + 6].Value = strConstomBuff;
                    if (J1 < 1)
                    {
                        J1++;
                    }
                    else
                    {
                        HangIndex4++;
                        J1 = 0;
                    }
                }
                // In DBC mode the comment box is set to strDBCPath.
                richTextBox_Comment.Text = strDBCPath;
            }

            // Clears the grid's selection after the rebuild.
            dataGridView.ClearSelection();
        }

        /// <summary>
        /// Rebuilds the editor text with colors. The handler unsubscribes first because Clear and
        /// AppendText raise TextChanged again. Both exits re-subscribe, the early return on empty
        /// text included.
        /// </summary>
        private void richTextBox_SetVarValue_TextChanged(object sender, EventArgs e)
        {
            richTextBox_SetVarValue.TextChanged -= new System.EventHandler(richTextBox_SetVarValue_TextChanged);
            // The caret position is saved because Clear and AppendText move it. It is restored at
            // the end.
            int selectionStart = richTextBox_SetVarValue.SelectionStart;
            string strTemp = "";
            strTemp = richTextBox_SetVarValue.Text;
            // After a name is inserted into the text, the caret moves to the end of that name, but
            // only if the end stays within the text. For example, position 4 with length 3 in a
            // 10-character text gives 7. The flag is then cleared.
            if (m_bAddVar)
            {
                if (m_nAddVarPos >= 0)
                {
                    selectionStart = m_nAddVarPos;
                    //修复：相同方法连续输入两次函数插入，插入位置减去输入的文本长度溢出文本长度。
                    if ((m_nAddVarNameLen + m_nAddVarPos) <= strTemp.Length)
                    {
                        selectionStart += m_nAddVarNameLen;
                    }
                }
                m_bAddVar = false;
            }
            // m_strLastExpression is the baseline text. When the baseline is empty, the current
            // text becomes the baseline and no edit is flagged. Later text that differs from the
            // baseline replaces it and sets m_bExpressionEdit.
            if (!m_strLastExpression.Equals(""))
            {
                if (!strTemp.Equals(m_strLastExpression))
                {
                    m_strLastExpression = strTemp;
                    m_bExpressionEdit = true;
                }
            }
            else
            {
                m_strLastExpression = strTemp;
                m_bExpressionEdit = false;
            }

            // Empty text skips all coloring and the m_bChanged update, but still re-subscribes and
            // restores the caret.
            if (strTemp.Length == 0)
            {
                richTextBox_SetVarValue.Clear();
                richTextBox_SetVarValue.TextChanged += new System.EventHandler(richTextBox_SetVarValue_TextChanged);
                richTextBox_SetVarValue.Focus();
                richTextBox_SetVarValue.SelectionStart = selectionStart;
                return;
            }

            Color color;
            // The palette is filled once, on the first non-empty call, with 11 colors. Bracket
            // depth d uses m_vcColor[d-1] while d is below the palette size; deeper brackets use
            // oldColor.
            if (m_vcColor.Count == 0)
            {
                color = System.Drawing.Color.FromArgb(50, 205, 50);//深绿
                m_vcColor.Add(color);

                color = System.Drawing.Color.FromArgb(0, 0, 139);//深蓝
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(255, 20, 147);//深粉红
                m_vcColor.Add(color);

                color = System.Drawing.Color.FromArgb(255, 0, 255);//粉红
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(218, 165, 32);//黄色
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(75, 0, 130);//靛绿色
                m_vcColor.Add(color);

                color = System.Drawing.Color.FromArgb(255, 182, 193);//淡粉红
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(199, 21, 112);//暗粉红
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(123, 104, 238);
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(154, 205, 50);
                m_vcColor.Add(color);
                color = System.Drawing.Color.FromArgb(188, 143, 143);
                m_vcColor.Add(color);
            }

            int i;
            // oldColor is used for unmatched closing brackets and for brackets nested past the
            // palette.
            Color oldColor = System.Drawing.Color.FromArgb(220, 20, 60);
            richTextBox_SetVarValue.Clear();
            char[] oneChar = new char[2];
            oneChar[1] = '\0';
            int nFunNameLen = 0;//function name
            // funC collects the characters of the current token. It is at least as long as the
            // text, so the token cannot outgrow it.
            char[] funC = new char[Math.Max(400, strTemp.Length)];//至少400  function name
            funC.Initialize();
            List<char> CharStack = new List<char>();
            bool bFun = false;
            bool bFindVar = false;
            bool bFoundVarValueType = false;
            // The combo's text is mapped back to a value type through Misc.EnumVarValueTypeToStr.
            // When nothing is selected or no type matches, u8 is used.
            TagValueType varValueType = TagValueType.eValue_u8;
            bool bIsString = false;
            string selValueType = "";
            if (cmb_SetVarType.SelectedIndex >= 0)
            {
                bFoundVarValueType = false;
                selValueType = cmb_SetVarType.SelectedItem.ToString();
                for (i = 0; i < m_vcValueType.Count; i++)
                {
                    if (Misc.EnumVarValueTypeToStr(m_vcValueType[i]) == selValueType)
                    {
                        varValueType = m_vcValueType[i];
                        bFoundVarValueType = true;
                        break;
                    }
                }
                if (bFoundVarValueType == false)
                {
                    varValueType = TagValueType.eValue_u8;
                }
            }
            // u8 and the sz16/sz32/sz64 types set bIsString false, which leads to the plain black
            // rendering. All other types get bracket and function coloring.
            switch (varValueType)
            {
                case TagValueType.eValue_u8:
                case TagValueType.eValue_sz16:
                case TagValueType.eValue_sz32:
                case TagValueType.eValue_sz64:
                    {
                        bIsString = false;
                        break;
                    }
                default:
                    {
                        bIsString = true;
                        break;
                    }
            }

            if (bIsString)
            {
                // Identifier characters gather in funC. Each bracket, operator or separator first
                // flushes the pending token, red if it equals an entry of m_vcFunStr and black
                // otherwise, then appends itself.
                foreach (char oneD in strTemp)//字符串逐个分析
                {
                    switch (oneD)
                    {
                        case '(':
                        case '[':
                        case '{':
                            if (nFunNameLen > 0)
                            {
                                if (nFunNameLen > funC.Length)
                                {
                                    nFunNameLen = funC.Length;
                                }
                                // strTemp is reused for the token. The foreach keeps enumerating
                                // the string it captured at the start, so reassigning the variable
                                // does not change the loop.
                                strTemp = new string(funC.Take(nFunNameLen).ToArray());
                                strTemp = strTemp.Trim();
                                bFindVar = false;
                                for (i = 0; i < m_vcFunStr.Count; i++)
                                {
                                    if (strTemp == m_vcFunStr[i])
                                    {
                                        richTextBox_SetVarValue.SelectionColor = Color.FromArgb(255, 0, 0);
                                        richTextBox_SetVarValue.AppendText(strTemp);
                                        bFindVar = true;
                                        break;
                                    }
                                }
                                if (!bFindVar)
                                {
                                    richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                                    richTextBox_SetVarValue.AppendText(strTemp);
                                }
                                nFunNameLen = 0;
                                Array.Clear(funC, 0, 400);///清除function name数组
                            }
                            // Pushes the opening bracket and colors it by the new depth: in "((",
                            // the first '(' gets m_vcColor[0] and the second gets m_vcColor[1].
                            CharStack.Add(oneD);
                            if (CharStack.Count >= 0 && CharStack.Count < m_vcColor.Count)
                            {
                                richTextBox_SetVarValue.SelectionColor = m_vcColor[CharStack.Count - 1];
                            }
                            else
                            {
                                richTextBox_SetVarValue.SelectionColor = oldColor;
                            }
                            oneChar[0] = oneD;
                            richTextBox_SetVarValue.AppendText(new string(oneChar));

                            break;
                        case ')':
                        case ']':
                        case '}':
                            if (nFunNameLen > 0)
                            {
                                if (nFunNameLen > funC.Length)
                                {
                                    nFunNameLen = funC.Length;
                                }
                                strTemp = new string(funC.Take(nFunNameLen).ToArray());
                                strTemp = strTemp.Trim();
                                bFindVar = false;
                                for (i = 0; i < m_vcFunStr.Count; i++)
                                {
                                    if (strTemp == m_vcFunStr[i])
                                    {
                                        richTextBox_SetVarValue.SelectionColor = Color.FromArgb(255, 0, 0);
                                        richTextBox_SetVarValue.AppendText(strTemp);
                                        bFindVar = true;
                                        break;
                                    }
                                }
                                if (!bFindVar)
                                {
                                    richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                                    richTextBox_SetVarValue.AppendText(strTemp);
                                }
                                nFunNameLen = 0;
                                Array.Clear(funC, 0, 400);///清除function name数组
                            }
                            // A closing bracket with an empty stack gets oldColor. One that
                            // matches the top takes its opener's color, then pops it. A mismatch
                            // gets oldColor and leaves the stack unchanged: in "(]", the ']' is
                            // crimson and '(' stays open.
                            if (CharStack.Count == 0)
                            {
                                richTextBox_SetVarValue.SelectionColor = oldColor;
                            }
                            else
                            {
                                if (oneD == ')' && CharStack[CharStack.Count - 1] == '(')
                                {
                                    if (CharStack.Count < m_vcColor.Count)
                                    {
                                        richTextBox_SetVarValue.SelectionColor = m_vcColor[CharStack.Count - 1];
                                    }
                                    else
                                    {
                                        richTextBox_SetVarValue.SelectionColor = oldColor;
                                    }
                                    CharStack.RemoveAt(CharStack.Count - 1);
                                }
                                else if (oneD == ']' && CharStack[CharStack.Count - 1] == '[')
                                {
                                    if (CharStack.Count < m_vcColor.Count)
                                    {
                                        richTextBox_SetVarValue.SelectionColor = m_vcColor[CharStack.Count - 1];
                                    }
                                    else
                                    {
                                        richTextBox_SetVarValue.SelectionColor = oldColor;
                                    }
                                    CharStack.RemoveAt(CharStack.Count - 1);
                                }
                                else if (oneD == '}' && CharStack[CharStack.Count - 1] == '{')
                                {
                                    if (CharStack.Count < m_vcColor.Count)
                                    {
                                        richTextBox_SetVarValue.SelectionColor = m_vcColor[CharStack.Count - 1];
                                    }
                                    else
                                    {
                                        richTextBox_SetVarValue.SelectionColor = oldColor;
                                    }
                                    CharStack.RemoveAt(CharStack.Count - 1);
                                }
                                else
                                {
                                    richTextBox_SetVarValue.SelectionColor = oldColor;
                                }
                            }
                            oneChar[0] = oneD;
                            richTextBox_SetVarValue.AppendText(new string(oneChar));

                            break;
                        // Spaces, operators, separators and newlines end a token and are drawn
                        // black themselves.
                        case ' ':
                        case '+':
                        case '-':
                        case '*':
                        case '/':
                        case '%':
                        case '>':
                        case '<':
                        case '!':
                        case '&':
                        case '|':
                        case '^':
                        case '=':
                        case ',':
                        case ':':
                        case ';':
                        case '\n':
                            if (nFunNameLen > 0)
                            {
                                if (nFunNameLen > funC.Length)
                                {
                                    nFunNameLen = funC.Length;
                                }
                                strTemp = new string(funC.Take(nFunNameLen).ToArray());
                                strTemp = strTemp.Trim();
                                bFindVar = false;
                                for (i = 0; i < m_vcFunStr.Count; i++)
                                {
                                    if (strTemp == m_vcFunStr[i])
                                    {
                                        richTextBox_SetVarValue.SelectionColor = Color.FromArgb(255, 0, 0);
                                        richTextBox_SetVarValue.AppendText(strTemp);
                                        bFindVar = true;
                                        break;
                                    }
                                }
                                if (!bFindVar)
                                {
                                    richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                                    richTextBox_SetVarValue.AppendText(strTemp);
                                }
                                nFunNameLen = 0;
                                Array.Clear(funC, 0, 400);///清除function name数组
                            }
                            richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                            oneChar[0] = oneD;
                            richTextBox_SetVarValue.AppendText(new string(oneChar));

                            break;
                        default:
                            //Var name is: letters，number, _, ., and unicode greater than 127.
                            if (oneD == ' '
                                || (oneD >= 'a' && oneD <= 'z')
                                || (oneD >= 'A' && oneD <= 'Z')
                                || (oneD >= '0' && oneD <= '9')
                                || (oneD == '_')
                                || (oneD >= 127
                                 || oneD == '.'
                                   ))
                            {
                                funC[nFunNameLen++] = oneD;
                            }
                            else
                            {
                                richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                                oneChar[0] = oneD;
                                richTextBox_SetVarValue.AppendText(new string(oneChar));
                            }
                            break;
                    }
                }

                // Flushes a token still pending at the end of the text, for example "abs" typed
                // with no trailing delimiter.
                if (nFunNameLen > 0)
                {
                    if (nFunNameLen > funC.Length)
                    {
                        nFunNameLen = funC.Length;
                    }
                    strTemp = new string(funC.Take(nFunNameLen).ToArray());
                    strTemp = strTemp.Trim();
                    bFindVar = false;
                    for (i = 0; i < m_vcFunStr.Count; i++)
                    {
                        if (strTemp == m_vcFunStr[i])
                        {
                            richTextBox_SetVarValue.SelectionColor = Color.FromArgb(255, 0, 0);
                            richTextBox_SetVarValue.AppendText(strTemp);
                            bFindVar = true;
                            break;
                        }
                    }
                    if (!bFindVar)
                    {
                        richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                        richTextBox_SetVarValue.AppendText(strTemp);
                    }
                    nFunNameLen = 0;
                    Array.Clear(funC, 0, 400);///清除function name数组
                }
            }
            else
            {
                // For the non-colored types, the whole text becomes one token. It is trimmed and
                // redrawn black, so leading and trailing whitespace disappear from the box.
                foreach (char oneD in strTemp)//字符串逐个分析
                {
                    funC[nFunNameLen++] = oneD;
                }

                if (nFunNameLen > 0)
                {
                    if (nFunNameLen > funC.Length)
                    {
                        nFunNameLen = funC.Length;
                    }
                    strTemp = new string(funC.Take(nFunNameLen).ToArray());
                    strTemp = strTemp.Trim();
                    richTextBox_SetVarValue.SelectionColor = Color.FromArgb(0, 0, 0);
                    richTextBox_SetVarValue.AppendText(strTemp);
                    nFunNameLen = 0;
                    Array.Clear(funC, 0, 400);///清除function name数组
                }
            }

            // Re-subscribes the handler, then refocuses and puts the caret back at the saved or
            // adjusted position.
            richTextBox_SetVarValue.TextChanged += new System.EventHandler(richTextBox_SetVarValue_TextChanged);
            richTextBox_SetVarValue.Focus();
            richTextBox_SetVarValue.SelectionStart = selectionStart;

            // m_bChanged is only ever set here. SaveConstomFun clears it after a successful save.
            if (bEditMode || m_bExpressionEdit)
            {
                m_bChanged = true;
            }
        }
    }
}
