/*
 * Edits user-defined variables and functions for a form driven by a grid of names. saveSessionVar
 * and saveSessionFun check the typed name and, if it is not already in m_AddConstomVarS, fill the
 * shared m_sessionCustomVar, set m_bHasSession and clear the edit flags. The checks are: not
 * empty, no leading digit, and no clash with m_vcStringMsgName. A grid mouse-down stores the cell
 * in m_nRow and m_nCol, and dataGridView_CellClick and dataGridView_CellDoubleClick then read
 * them: a click fills the panel for that column's kind, a double click inserts the cell's name
 * into the expression box chosen by m_btCurEditVarType. The combo handlers insert function or
 * operator text at the caret and record where and how much was inserted; the rest logs expressions
 * to a file and draws or hides the grid tooltip.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace PridaLix
{
    public partial class winConstomVar : Form
    {
        /// <summary>
        /// Builds m_sessionCustomVar from the variable panel. It returns with a message box when
        /// the name is empty, starts with a digit, or matches an entry of m_vcStringMsgName. A name
        /// already in m_AddConstomVarS makes it return silently: nothing below is stored and
        /// m_bHasSession is not set. Only a new name reaches the string-type or numeric branch, and
        /// each branch ends by setting m_bHasSession and clearing m_bExpressionEdit, bEditMode and
        /// m_bChanged.
        /// </summary>
        private void saveSessionVar()
        {
            string strOp = "";
            string strValue = "";
            string strName = "";
            string strData = "";

            // strValue keeps the raw expression text, spaces included; only the numeric branch
            // later strips spaces from its own copy in strData.
            strData = richTextBox_SetVarValue.Text;
            strValue = strData;
            bool dOut = false;

            // These two fields are written before any check, so they stay changed on
            // m_sessionCustomVar even when the method returns early.
            m_sessionCustomVar.m_dwUnit = 255;
            m_sessionCustomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;

            strOp = textBox_SetVarName.Text;
            strName = textBox_SetVarName.Text;

            // Only the length is tested, so a name made of spaces passes this check.
            if (strOp.Length <= 0)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                return;
            }

            // Each digit is tested as a one-character prefix: "3Volt" is refused at i = 3, while
            // "Volt3" passes because only the start is compared.
            for (int i = 0; i <= 9; i++)
            {
                if (strName.StartsWith(i.ToString()))
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                    return;
                }
            }

            bool bExist = false;
            // Compares each stored char-array name as a string, exactly and case-sensitively;
            // bExist only decides whether anything is saved further down.
            for (int i = 0; i < this.m_AddConstomVarS.m_vcConstomVar.Count; i++)
            {
                if (new string(this.m_AddConstomVarS.m_vcConstomVar[i].m_vcchName) == strOp)
                {
                    bExist = true;
                    break;
                }
            }

            // This clash check runs whether or not bExist was set; a match names the clashing text
            // in the message and puts focus back in the name box.
            for (int i = 0; i < m_vcStringMsgName.Count; i++)
            {
                if (m_vcStringMsgName[i] == strOp)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomSetVarName) + " \"" + strOp + "\" DBC " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomExistRetryInput));
                    textBox_SetVarName.Focus();
                    return;
                }
            }

            // Only a name not yet stored is saved; the auto-update checkbox picks between the auto
            // and on-call update times.
            if (!bExist)
            {
                if (checkBoxAutoUpdate.Checked)
                {
                    m_sessionCustomVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Auto;
                }
                else
                {
                    m_sessionCustomVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Call;
                }

                m_sessionCustomVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerVar;

                string strValueType = "";

                // float is kept when the type combo has no selection.
                TagValueType eType = TagValueType.eValue_float;

                // A selected text is matched against m_vcValueType through
                // Misc.EnumVarValueTypeToStr; when no entry matches, u8 is used instead. Example:
                // no selection gives float, an unmatched selection gives u8.
                if (cmb_SetVarType.SelectedIndex >= 0)
                {
                    dOut = false;
                    strValueType = cmb_SetVarType.SelectedItem.ToString();
                    for (int i = 0; i < this.m_vcValueType.Count; i++)
                    {
                        if (Misc.EnumVarValueTypeToStr(this.m_vcValueType[i]) == strValueType)
                        {
                            eType = m_vcValueType[i];
                            dOut = true;
                            break;
                        }
                    }
                    if (!dOut)
                    {
                        eType = TagValueType.eValue_u8;
                    }
                }

                if ((byte)eType >= 0)
                {
                    // For the three fixed-length string types, the expression text itself becomes
                    // the stored value, cut to the type's length. This branch returns without
                    // reading the start value or the unit combo.
                    if (eType == TagValueType.eValue_sz16 || eType == TagValueType.eValue_sz32 || eType == TagValueType.eValue_sz64)
                    {
                        int nLen = strValue.Length;

                        // With sz16, a 20-character text keeps its first 16 characters, while a
                        // 10-character text is kept whole; sz32 and sz64 work the same with 32 and
                        // 64.
                        if (eType == TagValueType.eValue_sz16)
                        {
                            if (nLen >= 16)
                            {
                                strValue = strValue.Substring(0, 16);
                            }
                        }
                        else if (eType == TagValueType.eValue_sz32)
                        {
                            if (nLen >= 32)
                            {
                                strValue = strValue.Substring(0, 32);
                            }
                        }
                        else if (eType == TagValueType.eValue_sz64)
                        {
                            if (nLen >= 64)
                            {
                                strValue = strValue.Substring(0, 64);
                            }
                        }
                        
                        // ToArray creates a new char array from the string, so later edits of the
                        // text box do not reach the stored expression.
                        m_sessionCustomVar.m_vcchExpStr = strValue.ToArray<char>();

                        // String variables always get unit code 255 and the unit text for
                        // eUnit_None, cut to 8 characters in the same way as the numeric branch.
                        m_sessionCustomVar.m_dwUnit = 255;
                        strOp = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);

                        string strUnitTmp = strOp;

                        if (strUnitTmp.Length > 8)
                        {
                            strUnitTmp = strUnitTmp.Substring(0, 8);
                        }

                        // The ID and value are zeroed here, and the comment field gets the same
                        // array instance as the name, not a separate copy.
                        m_sessionCustomVar.m_dwVarID = 0; 
                        m_sessionCustomVar.m_dValue = 0.0f;
                        m_sessionCustomVar.m_vcchUnit = strUnitTmp.ToArray<char>();
                        m_sessionCustomVar.m_btValueType = eType;
                        m_sessionCustomVar.m_vcchName = strName.ToArray<char>();
                        m_sessionCustomVar.m_vcchComment = m_sessionCustomVar.m_vcchName;
                        m_sessionCustomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;

                        // Same state resets as at the end of the numeric branch; m_bHasSession
                        // marks m_sessionCustomVar as filled for whatever reads it next.
                        m_strLastExpression = "";
                        m_bExpressionEdit = false;
                        bEditMode = false;
                        m_bChanged = false;
                        m_bHasSession = true;
                        return;
                    }

                    // The numeric branch reads the controls again. Every space is removed from the
                    // expression, so "a + b" is stored as "a+b".
                    strName = textBox_SetVarName.Text;
                    strData = richTextBox_SetVarValue.Text;
                    strData = strData.Replace(" ", "");
                    strOp = textBox_StartValue.Text;

                    double dValue = 0.0;
                    if (Misc.IsMinusNumber(strOp))
                    {
                        dValue = Convert.ToDouble(strOp);
                    }

                    string strUnit = "";
                    // With no selected item, the typed unit text is used as it is, with code 255.
                    // A selection is mapped back to its enum value through m_vcUnit, and if no
                    // entry's text matches, code 255 and the combo text are used.
                    if (comboBox_SetVarUnit.SelectedIndex < 0)
                    {
                        m_sessionCustomVar.m_dwUnit = 255;
                        strOp = comboBox_SetVarUnit.Text;
                    }
                    else
                    {
                        dOut = false;
                        strOp = comboBox_SetVarUnit.Text;
                        for (int i = 0; i < m_vcUnit.Count; i++)
                        {
                            if (Misc.EnumUnitTypeToUnitStr(m_vcUnit[i]) == strOp)
                            {
                                m_sessionCustomVar.m_dwUnit = (uint)m_vcUnit[i];
                                strOp = Misc.EnumUnitTypeToUnitStr(m_vcUnit[i]);
                                dOut = true;
                                break;
                            }
                        }
                        if (!dOut)
                        {
                            m_sessionCustomVar.m_dwUnit = 255;
                            strOp = comboBox_SetVarUnit.Text;
                        }
                    }

                    strUnit = strOp;

                    // Unit text is stored with at most 8 characters, so "kilowatts" (9 characters)
                    // becomes "kilowatt".
                    if (strUnit.Length > 8)
                    {
                        strUnit = strUnit.Substring(0, 8);
                    }

                    // The value is narrowed to float; large or very precise start values lose
                    // precision here.
                    m_sessionCustomVar.m_dValue = (float)dValue;
                    m_sessionCustomVar.m_vcchUnit = strUnit.ToArray<char>();
                    
                    m_sessionCustomVar.m_btValueType = eType;
                    m_sessionCustomVar.m_vcchName = strName.ToArray<char>();
                    m_sessionCustomVar.m_vcchExpStr = strData.ToArray<char>();
                    m_sessionCustomVar.m_vcchComment = m_sessionCustomVar.m_vcchName;
                    m_sessionCustomVar.m_dwVarID = 0;
                    m_sessionCustomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
                    m_bHasSession = true;
                    m_strLastExpression = "";
                    m_bExpressionEdit = false;
                    bEditMode = false;
                    m_bChanged = false;
                }
            }
        }

        /// <summary>
        /// Fills m_sessionCustomVar as a custom function with fixed fields: u32 type, zero value,
        /// unit code 255 and on-call update. These are written before the name checks, so they stay
        /// set even on an early return. The name checks match saveSessionVar but read
        /// itxtConstomFunName. The body from richTextBoxConstomFun is stored as typed, spaces kept.
        /// </summary>
        private void saveSessionFun()
        {
            string strOp = "";
            string strName = "";
            string strData = "";

            m_sessionCustomVar.m_btVarSrc = EnumConstomType.eConstomType_ConstomerFun;
            m_sessionCustomVar.m_dValue = 0.0f;
            m_sessionCustomVar.m_btValueType = TagValueType.eValue_u32;
            m_sessionCustomVar.m_dwUnit = 255;
            m_sessionCustomVar.m_btUpdateTime = EnumVarUpdateTime.eVarUpdateTime_Call;
            m_sessionCustomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;

            // strOp and strName hold the same text here; strName is read again below before it is
            // stored.
            strOp = itxtConstomFunName.Text;
            strName = itxtConstomFunName.Text;

            if (strOp.Length <= 0)
            {
                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                return;
            }
            for (int i = 0; i <= 9; i++)
            {
                if (strOp.StartsWith(i.ToString()))
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVarNameErrorRetryInput));
                    return;
                }
            }

            // bDout plays the role of bExist in saveSessionVar: a name already in m_AddConstomVarS
            // ends the method silently after the clash check.
            bool bDout = false;
            for (int i = 0; i < this.m_AddConstomVarS.m_vcConstomVar.Count; i++)
            {
                if (new string(this.m_AddConstomVarS.m_vcConstomVar[i].m_vcchName) == strName)
                {
                    bDout = true;
                    break;
                }
            }

            // Function names are also checked against m_vcStringMsgName, with the same message as
            // for variables.
            for (int i = 0; i < m_vcStringMsgName.Count; i++)
            {
                if (m_vcStringMsgName[i] == strOp)
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomSetVarName) + " \"" + strOp + "\" DBC " + multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomExistRetryInput));
                    textBox_SetVarName.Focus();
                    return;
                }
            }

            // Only a new function name is stored; the ID is zeroed and the comment shares the
            // name's array, as for variables.
            if (!bDout)
            {
                strName = itxtConstomFunName.Text;
                strData = richTextBoxConstomFun.Text;
                m_sessionCustomVar.m_vcchName = strName.ToArray<char>();
                m_sessionCustomVar.m_vcchExpStr = strData.ToArray<char>();
                m_sessionCustomVar.m_vcchComment = m_sessionCustomVar.m_vcchName;
                m_sessionCustomVar.m_dwVarID = 0;
                m_sessionCustomVar.m_btDefineStatus = EnumVarDefineType.eVarDefineStatus_HasDefine;
                m_strLastExpression = "";
                m_bExpressionEdit = false;
                bEditMode = false;
                m_bChanged = false;
                m_bHasSession = true;
            }
        }

        /// <summary>
        /// Works on the cell stored by the last dataGridView_CellMouseDown in m_nRow and m_nCol, so
        /// that handler must run first. Negative indices and columns above 7 are ignored. Columns
        /// 0–3, 4, 5 and 6–7 each show a different panel and set m_btCurEditVarType for the
        /// double-click insert.
        /// </summary>
        private void dataGridView_CellClick()
        {
            if (m_nRow < 0 || m_nCol < 0)
            {
                return;
            }

            if (m_nCol > 7)
            {
                return;
            }

            this.toolTip1.Hide(this.dataGridView);

            // While an expression is being edited, the panels are left alone. Clicking a cell
            // whose text differs from the name being edited turns both save buttons red and
            // deselects the cell. m_btCurEditVarType picks which name box is compared: 1 for the
            // variable box, 2 for the function box, otherwise the variable box.
            if (m_bExpressionEdit)
            {
                // Convert.ToString gives an empty string for a null cell value, so an empty cell
                // also counts as different from a non-empty name.
                string strCur = Convert.ToString(dataGridView[m_nCol, m_nRow].Value);
                string strOp = textBox_SetVarName.Text;
                if (m_btCurEditVarType == 1)
                {
                    strOp = textBox_SetVarName.Text;
                }
                else if (m_btCurEditVarType == 2)
                {
                    strOp = itxtConstomFunName.Text;
                }

                if (!strCur.Equals(strOp))
                {
                    btn_Save.BackColor = System.Drawing.Color.Red;
                    btn_Save.Text = "Save (Save First!)";
                    btn_SaveConstomFun.BackColor = System.Drawing.Color.Red;
                    btn_SaveConstomFun.Text = "Save (Save First!)";
                    dataGridView[m_nCol, m_nRow].Selected = false;
                }
            }
            else
            {
                // When not editing, button colours go back to the system default before the panel
                // for the clicked column is filled.
                this.bEditMode = false;
                btn_Save.BackColor = System.Drawing.SystemColors.Control;
                btn_SaveConstomFun.BackColor = System.Drawing.SystemColors.Control;

                this.btnAbandon.BackColor = System.Drawing.SystemColors.Control;
                this.btnFunAbandon.BackColor = System.Drawing.SystemColors.Control;

                // An empty cell clears the DBC group only in columns 6 and 7; empty cells in other
                // columns leave every panel as it was.
                if (dataGridView[m_nCol, m_nRow].Value == null)
                {
                    if (m_nCol == 6 || m_nCol == 7)
                        this.ClearDBCVarShowGroup();
                }
                else  // has content
                {
                    // The cell text serves as the lookup key in every column branch below.
                    string strSelMsgName = dataGridView[m_nCol, m_nRow].Value.ToString();
                    switch (m_nCol)
                    {
                        // Columns 0–3 set m_btCurEditVarType to 0 and show the info group
                        // disabled, with saving and expression editing turned off. The three "_?"
                        // placeholder names fill the panel with a fixed name, unit, float type and
                        // a localized description instead of doing a lookup.
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            {
                                m_btCurEditVarType = 0;
                                if (!strSelMsgName.Equals(""))
                                {
                                    if (strSelMsgName.Equals("AuxVolt_?"))
                                    {
                                        m_strLastExpression = "";
                                        m_bExpressionEdit = false;
                                        this.textBox_SetVarName.Text = "AuxVolt_n";
                                        // AuxVolt gets eUnit_Volt, while AuxTemp and AuxPressure
                                        // get eUnit_None; getCmbVarTypeIndex picks the float entry
                                        // in the type combo.
                                        this.comboBox_SetVarUnit.Text = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_Volt);
                                        this.cmb_SetVarType.SelectedIndex = getCmbVarTypeIndex(TagValueType.eValue_float);
                                        strSelMsgName = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxVoltComment);
                                        this.richTextBox_SetVarValue.Text = strSelMsgName;
                                    }
                                    else if (strSelMsgName.Equals("AuxTemp_?"))
                                    {
                                        m_strLastExpression = "";
                                        m_bExpressionEdit = false;
                                        this.textBox_SetVarName.Text = "AuxTemp_n";
                                        this.comboBox_SetVarUnit.Text = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
                                        this.cmb_SetVarType.SelectedIndex = getCmbVarTypeIndex(TagValueType.eValue_float);
                                        strSelMsgName = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxTempComment);
                                        this.richTextBox_SetVarValue.Text = strSelMsgName;
                                    }
                                    else if (strSelMsgName.Equals("AuxPressure_?"))
                                    {
                                        m_strLastExpression = "";
                                        m_bExpressionEdit = false;
                                        this.textBox_SetVarName.Text = "AuxPressure_n";
                                        this.comboBox_SetVarUnit.Text = Misc.EnumUnitTypeToUnitStr(EnumUnitType.eUnit_None);
                                        this.cmb_SetVarType.SelectedIndex = getCmbVarTypeIndex(TagValueType.eValue_float);
                                        strSelMsgName = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainfAuxTempComment);
                                        this.richTextBox_SetVarValue.Text = strSelMsgName;
                                    }
                                    else
                                    {
                                        // The new ConstomVar is replaced at once by the lookup
                                        // result. Null means the name is not stored; the panel is
                                        // then cleared and the save button relabelled.
                                        ConstomVar axr = new ConstomVar();

                                        axr = m_AddConstomVarS.gGetConstomVarByName(strSelMsgName);

                                        if (axr != null)
                                        {
                                            this.UpdateCertainInfo(axr);
                                        }
                                        else
                                        {
                                            this.ClearVarInfo();
                                            btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainVar);
                                        }
                                    }
                                }
                                else
                                {
                                    this.ClearVarInfo();
                                    btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainVar);
                                }

                                // These settings run after every 0–3 path, so the group is always
                                // shown read-only for these columns.
                                this.gpbConstomInfo.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_CertainVar);
                                this.gpbConstomInfo.Visible = true;
                                this.gpbConstomInfo.Enabled = false;
                                this.gpbDBCVarPros.Visible = false;
                                this.gpbConstomFun.Visible = false;
                                this.btn_Save.Enabled = false;
                                this.richTextBox_SetVarValue.Enabled = false;
                                break;
                            }
                        // Column 4 shows the custom-variable group enabled and sets
                        // m_btCurEditVarType to 1. A found variable is shown in the panel and also
                        // passed to bCopyCtrlConstomVarS.
                        case 4:
                            {
                                this.gpbConstomInfo.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVar);
                                this.gpbConstomInfo.Visible = true;
                                this.gpbConstomInfo.Enabled = true;
                                this.richTextBox_SetVarValue.Visible = true;
                                this.gpbConstomFun.Visible = false;
                                this.gpbDBCVarPros.Visible = false;
                                m_btCurEditVarType = 1;
                                if (!strSelMsgName.Equals(""))  // has content
                                {
                                    ConstomVar axrt = new ConstomVar();
                                    axrt = m_AddConstomVarS.gGetConstomVarByName(strSelMsgName);
                                    if (axrt != null)
                                    {
                                        this.UpdateConstomVarInfo(axrt);
                                        this.bCopyCtrlConstomVarS(axrt);
                                        if (!m_bReadOnly)
                                        {
                                            this.btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomSaveExpr);
                                        }
                                        else
                                        {
                                            // In read-only mode the button shows the low 20 bits
                                            // of m_dwVarID times 4 as eight hex digits. Example:
                                            // an ID of 0x00A00010 masks to 0x10, times 4 gives
                                            // 0x40, shown as [00000040]. The largest masked value
                                            // times 4 is 0x3FFFFC, so the uint cannot overflow.
                                            uint dwAddr = axrt.m_dwVarID;
                                            dwAddr &= 0xfffff;
                                            dwAddr *= 4;
                                            this.btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomVar) + "\n\n[" + dwAddr.ToString("x8") + "]";
                                        }
                                    }
                                    else
                                    {
                                        // An unknown or empty name clears the panel but keeps the
                                        // save-expression label, so a new variable can be entered
                                        // under this column.
                                        this.ClearVarInfo();
                                        this.btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomSaveExpr);
                                    }
                                }
                                else  // not define
                                {
                                    this.ClearVarInfo();
                                    this.btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomSaveExpr);
                                }
                                // m_bReadOnly alone decides whether the expression box and save
                                // button can be used in column 4.
                                if (!m_bReadOnly)
                                {
                                    this.btn_Save.Enabled = true;
                                    this.richTextBox_SetVarValue.Enabled = true;
                                }
                                else
                                {
                                    this.btn_Save.Enabled = false;
                                    this.richTextBox_SetVarValue.Enabled = false;
                                }
                                break;
                            }
                        // Column 5 does the same for functions: it shows the function group, sets
                        // m_btCurEditVarType to 2 and enables the function save button unless
                        // read-only.
                        case 5:
                            {
                                this.gpbConstomFun.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomFun);
                                this.gpbConstomFun.Visible = true;
                                this.gpbConstomFun.Enabled = true;
                                this.gpbConstomInfo.Visible = false;
                                this.gpbDBCVarPros.Visible = false;
                                m_btCurEditVarType = 2;
                                if (!strSelMsgName.Equals(""))  // has content
                                {
                                    ConstomVar axrt = new ConstomVar();
                                    axrt = m_AddConstomVarS.gGetConstomVarByName(strSelMsgName);
                                    if (axrt != null)
                                    {
                                        // A found function also goes through bCopyCtrlConstomVarS,
                                        // as in column 4; an unknown name clears the function
                                        // panel.
                                        this.UpdateConstomFunInfo(axrt);
                                        this.bCopyCtrlConstomVarS(axrt);
                                    }
                                    else
                                    {
                                        this.ClearConstomFunInfo();
                                    }
                                }
                                else  // not define
                                {
                                    this.ClearConstomFunInfo();
                                }
                                if (!m_bReadOnly)
                                {
                                    this.btn_SaveConstomFun.Enabled = true;
                                    this.richTextBoxConstomFun.Enabled = true;
                                }
                                else
                                {
                                    this.btn_SaveConstomFun.Enabled = false;
                                    this.richTextBoxConstomFun.Enabled = false;
                                }
                                break;
                            }
                        // Columns 6 and 7 look up message sub-packs in m_MsgPackAddS. The lookup
                        // is skipped when m_btsmbusdbcMode is ModbusTCP, and then a named cell
                        // leaves the DBC group's content as it was.
                        case 6:
                        case 7:
                            {
                                if (!strSelMsgName.Equals(""))  // has content
                                {
                                    if (m_btsmbusdbcMode != TagBusType.eTagBusType_ModbusTCP)
                                    {
                                        MsgSubPackT axrt = new MsgSubPackT();
                                        axrt = m_MsgPackAddS.gGetMsgSubPackTByName(strSelMsgName);
                                        if (axrt != null)
                                        {
                                            this.UpdateDBCVarShowGroup(axrt);
                                        }
                                        else
                                        {
                                            this.ClearDBCVarShowGroup();
                                        }
                                    }
                                }
                                else  // not define
                                {
                                    this.ClearDBCVarShowGroup();
                                }

                                // After any column 6–7 click, m_btCurEditVarType is 0, so a
                                // following double click inserts nothing into either expression
                                // box.
                                this.m_btCurEditVarType = 0;
                                this.gpbConstomInfo.Visible = false;
                                this.gpbConstomFun.Visible = false;
                                this.gpbDBCVarPros.Visible = true;
                                this.gpbDBCVarPros.Enabled = false;
                            }
                            break;
                        default:
                            {
                                MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomNotSelImportVar));
                                break;
                            }
                    }
                }
                this.bEditMode = false;
            }
        }

        /// <summary>
        /// Appends msg to log\VarExpr.txt under the application's start folder. OpenOrCreate keeps
        /// the existing content, and the seek to the end places the new text after it. The log
        /// folder must already exist, because FileStream does not create directories.
        /// </summary>
        public void WriteVarText(string msg)
        {
            string str = string.Concat(new string[]
            {
                Application.StartupPath,
                "\\log\\VarExpr.txt"
            });
            using (FileStream fileStream = new FileStream(str, FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (StreamWriter streamWriter = new StreamWriter(fileStream))
                {
                    streamWriter.BaseStream.Seek(0L, SeekOrigin.End);
                    // The format writes msg and a "\n", and WriteLine then adds its own line
                    // terminator, so entries are separated by a blank line; only {0} is used, so
                    // the second argument is not written.
                    streamWriter.WriteLine("{0}\n", msg, DateTime.Now);
                    streamWriter.Flush();
                }
            }
        }

        /// <summary>
        /// Stores the pressed cell in m_nRow and m_nCol for dataGridView_CellClick and
        /// dataGridView_CellDoubleClick. Header cells (index -1) and columns beyond 7 stop here,
        /// leaving m_MouseButton unchanged.
        /// </summary>
        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.m_nRow = e.RowIndex;
            this.m_nCol = e.ColumnIndex;
            if (m_nRow < 0 || m_nCol < 0)
            {
                return;
            }

            if (m_nCol > 7)
            {
                return;
            }

            this.m_MouseButton = e.Button;
            if (!m_bReadOnly)
            {
                // A right click on a row below m_nRealRowCount whose cell has text runs the click
                // logic, then opens menuOnList. The menu's first item is shown only for columns 4
                // and 5. Cells whose text is empty get no menu.
                if (this.m_MouseButton == System.Windows.Forms.MouseButtons.Right && this.m_nRow < m_nRealRowCount)
                {
                    if (Convert.ToString(dataGridView[m_nCol, m_nRow].Value) == "")
                    {
                        return;
                    }
                    dataGridView_CellClick();
                    if (m_nCol == 4 || m_nCol == 5)
                    {
                        this.menuOnList.Items[0].Visible = true;
                    }
                    else
                    {
                        this.menuOnList.Items[0].Visible = false;
                    }
                    // The menu opens at the cell's display corner moved down by the header height.
                    // Example: a cell at (120, 44) with 22-pixel headers opens the menu at (120,
                    // 66).
                    System.Drawing.Rectangle rect = this.dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    System.Drawing.Point loc = new System.Drawing.Point(0, 0);
                    loc.X += rect.X;
                    loc.Y += rect.Y;
                    loc.Y += this.dataGridView.ColumnHeadersHeight;
                    this.menuOnList.Show(this.dataGridView, loc.X, loc.Y);
                    return;
                }

                // A press with Clicks above 1 only records m_nClick = 2. A single press records 1
                // and restarts m_Timer1, so its interval counts from the latest click.
                if (e.Clicks > 1)
                {
                    this.m_nClick = 2;
                    return;
                }
                else
                {
                    this.m_nClick = 1;
                    this.m_Timer1.Stop();
                    this.m_Timer1.Start();
                }
            }
            else
            {
                // In read-only mode any button runs the click logic at once, with no timer and no
                // context menu.
                dataGridView_CellClick();
            }
        }

        /// <summary>
        /// Only the Control key itself leaves m_bCtrl true. Any other key empties
        /// m_CtrlConstomVarS.m_vcConstomVar and leaves m_bCtrl false.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            m_bCtrl = false;
            if (e.KeyCode == Keys.ControlKey)
            {
                m_bCtrl = true;
            }
            else
            {
                m_CtrlConstomVarS.m_vcConstomVar.Clear();
                m_bCtrl = false;
                return;
            }
        }

        /// <summary>
        /// Turns the chosen function label into its mode text by converting it to the enum with
        /// Misc.StrToEnumConstomFun and back with EnumConstomFunToModeStr. m_bAddVar and
        /// m_nAddVarPos are set before the m_btCurEditVarType test, so they change even when type 0
        /// inserts nothing.
        /// </summary>
        private void cmb_SelFun_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmb_SelFun.SelectedIndex < 0)
            {
                return;
            }

            string strInsert = this.cmb_SelFun.SelectedItem.ToString();
            strInsert = Misc.EnumConstomFunToModeStr(Misc.StrToEnumConstomFun(strInsert));
            m_bAddVar = true;
            m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
            if (m_btCurEditVarType == 1)
            {
                this.richTextBox_SetVarValue.Visible = true;
                m_nAddVarNameLen = strInsert.Length;
                // Setting Text replaces the whole content; the insert point is read from
                // SelectionStart before the assignment, and m_nAddVarPos holds the same position.
                this.richTextBox_SetVarValue.Text = this.richTextBox_SetVarValue.Text.Insert(this.richTextBox_SetVarValue.SelectionStart, strInsert);
            }
            else if (m_btCurEditVarType == 2)
            {
                this.richTextBox_SetVarValue.Visible = true;
                m_nAddVarNameLen = strInsert.Length;
                this.richTextBox_SetVarValue.Text = this.richTextBox_SetVarValue.Text.Insert(this.richTextBox_SetVarValue.SelectionStart, strInsert);
            }
        }

        /// <summary>
        /// Inserts the operator text as shown, with no conversion and whatever the value of
        /// m_btCurEditVarType. Example: "ab" with the caret at 1 and "+" chosen becomes "a+b", with
        /// m_nAddVarPos 1 and m_nAddVarNameLen 1.
        /// </summary>
        private void cmb_SelOp_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmb_SelOp.SelectedIndex < 0)
            {
                return;
            }

            string strInsert = this.cmb_SelOp.SelectedItem.ToString();
            m_bAddVar = true;
            m_nAddVarPos = richTextBox_SetVarValue.SelectionStart;
            m_nAddVarNameLen = strInsert.Length;
            this.richTextBox_SetVarValue.Text = this.richTextBox_SetVarValue.Text.Insert(this.richTextBox_SetVarValue.SelectionStart, strInsert);
        }

        /// <summary>
        /// Function-box version of cmb_SelFun: same label conversion, but it always inserts into
        /// richTextBoxConstomFun and records m_bAddConstomFun, m_nAddConstomFunPos and
        /// m_nAddConstomFunNameLen.
        /// </summary>
        private void cmb_SelFun1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmb_SelFun1.SelectedIndex < 0)
            {
                return;
            }

            string strInsert = this.cmb_SelFun1.SelectedItem.ToString();
            strInsert = Misc.EnumConstomFunToModeStr(Misc.StrToEnumConstomFun(strInsert));
            m_bAddConstomFun = true;
            m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
            m_nAddConstomFunNameLen = strInsert.Length;
            this.richTextBoxConstomFun.Text = this.richTextBoxConstomFun.Text.Insert(this.richTextBoxConstomFun.SelectionStart, strInsert);
        }

        /// <summary>
        /// Function-box version of cmb_SelOp, inserting the raw operator text and recording the
        /// same three function-insert fields.
        /// </summary>
        private void cmb_SelOp1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmb_SelOp1.SelectedIndex < 0)
            {
                return;
            }

            string strInsert = this.cmb_SelOp1.SelectedItem.ToString();
            m_bAddConstomFun = true;
            m_nAddConstomFunPos = richTextBoxConstomFun.SelectionStart;
            m_nAddConstomFunNameLen = strInsert.Length;
            this.richTextBoxConstomFun.Text = this.richTextBoxConstomFun.Text.Insert(this.richTextBoxConstomFun.SelectionStart, strInsert);
        }

        /// <summary>
        /// Acts only while m_bChanged is set, after the same cell checks as the click. It resets
        /// both save buttons' colour, relabels them as update, then inserts the cell's name at the
        /// caret of the box chosen by m_btCurEditVarType (1 variable, 2 function); type 0 inserts
        /// nothing.
        /// </summary>
        private void dataGridView_CellDoubleClick()
        {
            if (m_nCol < 0 || m_nRow < 0)
            {
                return;
            }

            if (m_nCol > 7)
            {
                return;
            }

            if (!m_bChanged)
            {
                return;
            }
            btn_Save.BackColor = System.Drawing.SystemColors.Control;
            btn_SaveConstomFun.BackColor = System.Drawing.SystemColors.Control;
            btn_Save.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomUpdateExpr);
            btn_SaveConstomFun.Text = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomFunUpdate);
            string  strInsert = "";
            // Convert.ToString turns a null cell into an empty string, so an empty cell inserts
            // nothing.
            strInsert = Convert.ToString(dataGridView[m_nCol, m_nRow].Value);
            if (!strInsert.Equals(""))
            {
                if (m_nCol < 4)
                {
                    // Placeholder cells insert their prefix without the "?"; for example
                    // "AuxTemp_?" inserts "AuxTemp_" and records a length of 8.
                    if (strInsert.Equals("AuxVolt_?") || strInsert.Equals("AuxTemp_?") || strInsert.Equals("AuxPressure_?"))
                    {
                        if (strInsert.Equals("AuxVolt_?"))
                        {
                            strInsert = "AuxVolt_";
                        }
                        else if (strInsert.Equals("AuxTemp_?"))
                        {
                            strInsert = "AuxTemp_";
                        }
                        else if (strInsert.Equals("AuxPressure_?"))
                        {
                            strInsert = "AuxPressure_";
                        }

                        if (m_btCurEditVarType == 1)
                        {
                            this.m_nAddVarPos = this.richTextBox_SetVarValue.SelectionStart;
                            this.m_bAddVar = true;
                            this.m_nAddVarNameLen = strInsert.Length;
                            if (!m_bReadOnly)
                            {
                                this.richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strInsert);
                            }
                        }
                        else if (m_btCurEditVarType == 2)
                        {
                            this.m_nAddConstomFunPos = this.richTextBoxConstomFun.SelectionStart;
                            this.m_bAddConstomFun = true;
                            this.m_nAddConstomFunNameLen = strInsert.Length;

                            if (!m_bReadOnly)
                            {
                                this.richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strInsert);
                            }
                        }
                    }
                    else
                    {
                        // Other names in columns 0–3 are inserted only if m_AddConstomVarS holds
                        // them, and the stored name text is used. In read-only mode the position,
                        // flag and length are still recorded, but the text is not changed.
                        ConstomVar axrt = new ConstomVar();

                        axrt = m_AddConstomVarS.gGetConstomVarByName(strInsert);

                        if (axrt != null)
                        {
                            strInsert = new string(axrt.m_vcchName);
                            if (m_btCurEditVarType == 1)
                            {
                                this.m_nAddVarPos = this.richTextBox_SetVarValue.SelectionStart;
                                this.m_bAddVar = true;
                                this.m_nAddVarNameLen = strInsert.Length;
                                if (!m_bReadOnly)
                                {
                                    this.richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strInsert);
                                }
                            }
                            else if (m_btCurEditVarType == 2)
                            {
                                this.m_nAddConstomFunPos = this.richTextBoxConstomFun.SelectionStart;
                                this.m_bAddConstomFun = true;
                                this.m_nAddConstomFunNameLen = strInsert.Length;
                                if (!m_bReadOnly)
                                {
                                    this.richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strInsert);
                                }
                            }
                        }

                    }

                }
                else if (m_nCol == 4)
                {
                    // Column 4 follows the same lookup-then-insert rule; column 5 matches none of
                    // these branches and inserts nothing.
                    ConstomVar axrt = new ConstomVar();

                    axrt = m_AddConstomVarS.gGetConstomVarByName(strInsert);

                    if (axrt != null)
                    {
                        strInsert = new string(axrt.m_vcchName);
                        if (m_btCurEditVarType == 1)
                        {
                            this.m_nAddVarPos = this.richTextBox_SetVarValue.SelectionStart;
                            this.m_bAddVar = true;
                            this.m_nAddVarNameLen = strInsert.Length;
                            if (!m_bReadOnly)
                            {
                                this.richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strInsert);
                            }
                        }
                        else if (m_btCurEditVarType == 2)
                        {
                            this.m_nAddConstomFunPos = this.richTextBoxConstomFun.SelectionStart;
                            this.m_bAddConstomFun = true;
                            this.m_nAddConstomFunNameLen = strInsert.Length;
                            if (!m_bReadOnly)
                            {
                                this.richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strInsert);
                            }
                        }
                    }
                }
                else if (m_nCol > 5)
                {
                    // Columns 6 and 7 look the name up in m_MsgPackAddS and insert the sub-pack's
                    // stored name.
                    MsgSubPackT axrt = new MsgSubPackT();

                    axrt = m_MsgPackAddS.gGetMsgSubPackTByName(strInsert);

                    if (axrt != null)
                    {
                        strInsert = new string(axrt.m_vcchName);

                        if (m_btCurEditVarType == 1)
                        {
                            this.m_nAddVarPos = this.richTextBox_SetVarValue.SelectionStart;
                            this.m_bAddVar = true;
                            this.m_nAddVarNameLen = strInsert.Length;
                            // In read-only mode the type-1 branch empties richTextBox_SetVarValue
                            // instead of inserting the name.
                            if (!m_bReadOnly)
                            {
                                this.richTextBox_SetVarValue.Text = richTextBox_SetVarValue.Text.Insert(richTextBox_SetVarValue.SelectionStart, strInsert);
                            }
                            else
                            {
                                this.richTextBox_SetVarValue.Text = "";
                            }
                        }
                        else if (m_btCurEditVarType == 2)
                        {
                            this.m_nAddConstomFunPos = this.richTextBoxConstomFun.SelectionStart;
                            this.m_bAddConstomFun = true;
                            this.m_nAddConstomFunNameLen = strInsert.Length;
                            if (!m_bReadOnly)
                            {
                                this.richTextBoxConstomFun.Text = richTextBoxConstomFun.Text.Insert(richTextBoxConstomFun.SelectionStart, strInsert);
                            }
                            else
                            {
                                this.richTextBox_SetVarValue.Text = "";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicking into an expression box sets bEditMode; dataGridView_CellClick clears it again
        /// when not editing an expression.
        /// </summary>
        private void richTextBox_SetVarValue_MouseClick(object sender, MouseEventArgs e)
        {
            this.bEditMode = true;
        }

        /// <summary>
        /// Same flag for the function expression box.
        /// </summary>
        private void richTextBoxConstomFun_SetVarValue_MouseClick(object sender, MouseEventArgs e)
        {
            this.bEditMode = true;
        }

        /// <summary>
        /// Draws the tooltip itself. The border rectangle is one pixel smaller than Bounds in each
        /// direction, because DrawRectangle paints one pixel past the given width and height, so
        /// the right and bottom edges stay visible.
        /// </summary>
        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.FillRectangle(System.Drawing.Brushes.AliceBlue, e.Bounds);
            e.Graphics.DrawRectangle(System.Drawing.Pens.Chocolate, new System.Drawing.Rectangle(0, 0, e.Bounds.Width - 1, e.Bounds.Height - 1));
            e.Graphics.DrawString(e.ToolTipText, e.Font, System.Drawing.Brushes.DarkRed, e.Bounds);
        }

        /// <summary>
        /// Hides the grid tooltip whenever the pointer leaves a cell, as dataGridView_CellClick
        /// also does before it handles a click.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.toolTip1.Hide(this.dataGridView);
        }
    }
}
