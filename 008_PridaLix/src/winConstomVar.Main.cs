/*
 * Holds the state of the custom-variable window and the code that fills its pickers, saves a
 * variable and checks its expression. The constructor only stores the caller's variable, pointer
 * and signal sets and sets up a click timer. winConstomVar_Load then fills the type, unit and
 * function combos, each index-aligned with a backing list, plus the operator combos, and calls
 * FreshUIConstomVarList. btn_Save_Click reads the editor into a fresh session entry, has
 * ReversePolish check each ';'-separated part of its expression, adds or replaces the entry by
 * name, and puts the old state back if CheckExprValid rejects it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// 自定义变量窗口: the constructor, state and the handlers that the designer wires, missing
    /// from the other pieces of winConstomVar.
    /// </summary>
    public partial class winConstomVar : Form
    {
        /// <summary>
        /// The caller's variable set: btn_Save_Click adds, replaces and removes entries in its
        /// m_vcConstomVar, and the expression check parses against it.
        /// </summary>
        private ConstomVarS m_AddConstomVarS;
        private PtrVarS m_PtrVarS;
        private MsgSubPackTAddS m_MsgPackAddS;
        private MsgSubPackTAddS CheckMsgPackAddS;
        private ConstomVarS m_CtrlConstomVarS = new ConstomVarS();
        private CertainAssistData mCertainAssist;
        /// <summary>
        /// Scratch entry for one save; btn_Save_Click makes a new object each time, so an entry
        /// already stored in the set is not overwritten by the next save.
        /// </summary>
        private ConstomVar m_sessionCustomVar = new ConstomVar();
        private string strDBCPath = "";
        private bool m_bHasLoadDBCFile;
        private bool m_bResetStepMode;
        private TagBusType m_btsmbusdbcMode;
        /// <summary>
        /// When true, load disables both save buttons and btn_Save_Click returns at once.
        /// </summary>
        private bool m_bReadOnly;

        private List<Color> m_vcColor = new List<Color>();
        private List<string> m_vcFunStr = new List<string>();
        private List<string> m_vcStringMsgName = new List<string>();
        /// <summary>
        /// m_vcValueType[i] is the type shown by item i of cmb_SetVarType, and m_vcUnit[i] the unit
        /// shown by item i of comboBox_SetVarUnit.
        /// </summary>
        private List<TagValueType> m_vcValueType = new List<TagValueType>();
        private List<EnumUnitType> m_vcUnit = new List<EnumUnitType>();

        private string m_strLastExpression = "";
        private string strCurrTip = "";
        private bool m_bExpressionEdit = false;
        private bool m_bChanged = false;
        /// <summary>
        /// Cleared before saveSessionVar runs and checked after it, so a save goes on only when
        /// saveSessionVar set it.
        /// </summary>
        private bool m_bHasSession = false;
        private bool bEditMode = false;
        private bool m_bCtrl = false;
        private bool m_bAddVar = false;
        private bool m_bAddConstomFun = false;
        private int m_nAddVarPos = 0;
        private int m_nAddVarNameLen = 0;
        private int m_nAddConstomFunPos = 0;
        private int m_nAddConstomFunNameLen = 0;
        /// <summary>1: a variable is being edited, 2: a function</summary>
        private byte m_btCurEditVarType = 0;
        private int m_nRow = -1;
        private int m_nCol = -1;
        private int m_nRealRowCount = 0;
        private int m_nClick = 0;
        private MouseButtons m_MouseButton = MouseButtons.None;
        private Timer m_Timer1 = new Timer();

        public winConstomVar(MsgSubPackTAddS tIDBCMsgSubM, ref ConstomVarS tCVarM, ref PtrVarS tPtrVarM, string strDBCPotPath,
            bool bHasLoadDBCFile, bool bResetStep, TagBusType btDBCTransMode, CertainAssistData tCertainAssist, bool bReadOnly)
        {
            InitializeComponent();
            m_MsgPackAddS = tIDBCMsgSubM;
            CheckMsgPackAddS = tIDBCMsgSubM;
            m_AddConstomVarS = tCVarM;
            m_PtrVarS = tPtrVarM;
            strDBCPath = strDBCPotPath;
            m_bHasLoadDBCFile = bHasLoadDBCFile;
            m_bResetStepMode = bResetStep;
            m_btsmbusdbcMode = btDBCTransMode;
            mCertainAssist = tCertainAssist;
            m_bReadOnly = bReadOnly;
            m_Timer1.Interval = 300;
            // Once started, the timer fires after 300 ms, stops itself and zeroes m_nClick, so
            // clicks only add up within that window.
            m_Timer1.Tick += (s, e) => { m_Timer1.Stop(); m_nClick = 0; };
        }

        private void winConstomVar_Load(object sender, EventArgs e)
        {
            m_vcStringMsgName.Clear();
            foreach (MsgSubPackTS ts in m_MsgPackAddS.m_vcMsgSubPackTAdds)
            {
                foreach (MsgSubPackT t in ts.m_vcMsgSubPackT)
                    m_vcStringMsgName.Add(new string(t.m_vcchName).Trim('\0'));
            }

            m_vcValueType.Clear();
            m_vcValueType.AddRange(new TagValueType[] { TagValueType.eValue_float, TagValueType.eValue_double, TagValueType.eValue_u8,
                TagValueType.eValue_u16, TagValueType.eValue_s16, TagValueType.eValue_u32, TagValueType.eValue_s32, TagValueType.eValue_u64,
                TagValueType.eValue_sz16, TagValueType.eValue_sz32, TagValueType.eValue_sz64 });
            cmb_SetVarType.Items.Clear();
            foreach (TagValueType t in m_vcValueType)
                cmb_SetVarType.Items.Add(Misc.EnumVarValueTypeToStr(t));
            cmb_SetVarType.SelectedIndex = 0;

            m_vcUnit.Clear();
            m_vcUnit.AddRange(new EnumUnitType[] { EnumUnitType.eUnit_None, EnumUnitType.eUnit_Volt, EnumUnitType.eUnit_Curr,
                EnumUnitType.eUnit_Power, EnumUnitType.eUnit_Cap, EnumUnitType.eUnit_Eng, EnumUnitType.eUnit_IR,
                EnumUnitType.eUnit_Tempture, EnumUnitType.eUnit_Time });
            comboBox_SetVarUnit.Items.Clear();
            foreach (EnumUnitType u in m_vcUnit)
                comboBox_SetVarUnit.Items.Add(Misc.EnumUnitTypeToUnitStr(u));

            m_vcFunStr.Clear();
            cmb_SelFun.Items.Clear();
            cmb_SelFun1.Items.Clear();
            foreach (EnumConstomFun f in Enum.GetValues(typeof(EnumConstomFun)))
            {
                // eFun_Invld is not offered; the other names lose their "eFun_" prefix.
                if (f == EnumConstomFun.eFun_Invld) continue;
                string str = f.ToString().Replace("eFun_", "");
                m_vcFunStr.Add(str);
                cmb_SelFun.Items.Add(str);
                cmb_SelFun1.Items.Add(str);
            }
            string[] ops = new string[] { "+", "-", "*", "/", "(", ")", "&", "|", "^", "~", ">", ">=", "<", "<=", "==", "!=" };
            cmb_SelOp.Items.Clear();
            cmb_SelOp1.Items.Clear();
            cmb_SelOp.Items.AddRange(ops);
            cmb_SelOp1.Items.AddRange(ops);

            btn_Save.Enabled = !m_bReadOnly;
            btn_SaveConstomFun.Enabled = !m_bReadOnly;
            FreshUIConstomVarList();
        }

        /// <summary>保存变量: the variable editor is read into the session entry, compiled, then added or replaced by name</summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (m_bReadOnly)
                return;
            m_sessionCustomVar = new ConstomVar();
            m_bHasSession = false;
            saveSessionVar();
            if (!m_bHasSession)
                return;
            string strName = new string(m_sessionCustomVar.m_vcchName).Trim('\0');
            string strExpr = m_sessionCustomVar.m_vcchExpStr == null ? "" : new string(m_sessionCustomVar.m_vcchExpStr);
            string strErr = "";
            // String types (sz16, sz32, sz64) and empty expressions skip the parser check;
            // emptiness is judged on the NUL-trimmed text.
            if (strExpr.Trim('\0').Length > 0 && m_sessionCustomVar.m_btValueType != TagValueType.eValue_sz16
                && m_sessionCustomVar.m_btValueType != TagValueType.eValue_sz32 && m_sessionCustomVar.m_btValueType != TagValueType.eValue_sz64)
            {
                // The zeros go into a copy, so "-x" is checked as "0-x" but stored as the user
                // typed it.
                string strCheck = strExpr;
                PreFixZeroToExpr(ref strCheck);
                if (!CheckVarSetValue(strName, ref strCheck, ref strErr))
                {
                    MessageBox.Show(strErr);
                    m_bHasSession = false;
                    return;
                }
            }
            ConstomVar old = m_AddConstomVarS.gGetConstomVarByName(strName);
            // Entries match by name: a save under an existing name replaces that entry in place
            // and keeps its m_dwVarID, while a new name is appended.
            int nIndex = old == null ? -1 : m_AddConstomVarS.m_vcConstomVar.IndexOf(old);
            if (nIndex >= 0)
            {
                m_sessionCustomVar.m_dwVarID = old.m_dwVarID;
                m_AddConstomVarS.m_vcConstomVar[nIndex] = m_sessionCustomVar;
            }
            else
            {
                m_AddConstomVarS.m_vcConstomVar.Add(m_sessionCustomVar);
            }
            // Runs with the entry already in the set; on failure the old entry is put back, or the
            // new one removed.
            if (!CheckExprValid(m_sessionCustomVar))
            {
                // a variable that does not compile is taken back out
                if (nIndex >= 0)
                    m_AddConstomVarS.m_vcConstomVar[nIndex] = old;
                else
                    m_AddConstomVarS.m_vcConstomVar.Remove(m_sessionCustomVar);
            }
            m_bHasSession = false;
            FreshUIConstomVarList();
        }

        private void comboBox_SetVarUnit_Learve(object sender, EventArgs e)
        {
            comboBox_SetVarUnit.Text = comboBox_SetVarUnit.Text.Trim();
        }

        /// <summary>a name takes letters, digits and '_' only</summary>
        private void itxtstringVarNameControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, so editing keys keep working.
            if (char.IsControl(e.KeyChar))
                return;
            if (!(char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == '_'))
                e.Handled = true;
        }

        /// <summary>a leading or bracketed unary minus gets a 0 before it: "-a" becomes "0-a", "(-3" becomes "(0-3"</summary>
        private void PreFixZeroToExpr(ref string strExpr)
        {
            if (string.IsNullOrEmpty(strExpr))
                return;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // chPrev starts as '(', so a leading minus counts as unary: "-a+b" becomes "0-a+b".
            // Spaces do not update chPrev, so "a= -b" becomes "a= 0-b", while the minus in "a-b"
            // is left alone.
            char chPrev = '(';
            foreach (char ch in strExpr)
            {
                if (ch == '-' && (chPrev == '(' || chPrev == ',' || chPrev == '=' || chPrev == ';'))
                    sb.Append('0');
                sb.Append(ch);
                if (ch != ' ')
                    chPrev = ch;
            }
            strExpr = sb.ToString();
        }

        /// <summary>every name the expression uses must be a known variable, signal or function</summary>
        private bool CheckVarSetValue(string strName, ref string strExpr, ref string strErr)
        {
            ConstomVarS constomVarS = m_AddConstomVarS;
            PtrVarS ptrVarS = m_PtrVarS;
            InterMediateVarS interMediateVarS = new InterMediateVarS();
            FConstVarS fConstVarS = new FConstVarS();
            IntConstVarS intConstVarS = new IntConstVarS();
            U32ConstVarS u32ConstVarS = new U32ConstVarS();
            MsgSubPackTAddS msgSubPackTAddS = m_MsgPackAddS;
            ReversePolish reversePolish = new ReversePolish();
            // Parts are checked one by one with the same ReversePolish and the same fresh
            // intermediate and constant sets. Empty parts, such as those from ";;" or a trailing
            // ';', are dropped.
            foreach (string strPart in strExpr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string str = strPart.Trim('\0');
                if (str.Trim().Length == 0)
                    continue;
                if (!reversePolish.ExplainVarToList(ref str, ref constomVarS, ref ptrVarS, ref interMediateVarS, ref fConstVarS,
                    ref intConstVarS, ref u32ConstVarS, ref msgSubPackTAddS, ref strErr))
                {
                    // If the parser gave no reason, the message names the variable being saved;
                    // the first failing part ends the check.
                    if (strErr == "")
                        strErr = multLangMng.GetLangStr(EnumLangID.BuildTest_ConstomCheckFailed) + " : " + strName;
                    return false;
                }
            }
            return true;
        }

        /// <summary>numbers the 64 intermediate variables from dwGlbalIDNoMemIn on, as mainWindow.SetInterMediateVarID does</summary>
        private void SetInterMediateVarID(ref uint dwGlbalIDNoMemIn, ref InterMediateVarS interMediateVarS)
        {
            for (int i = 0; i < interMediateVarS.m_vcInterMediateVars.Length; i++)
            {
                Var scs = new Var();
                // Each slot gets the base ID ORed with the running counter, which then rises: from
                // 5, the first slot gets base|5, the next base|6, and after N slots the caller's
                // counter stands at 5+N.
                scs.m_dwVarID = (uint)EnumeInterMediateBaseID.eeeGlobalIDNoMemInBase | dwGlbalIDNoMemIn;
                dwGlbalIDNoMemIn++;
                scs.m_btVarType = TagValueType.eValue_float;
                scs.m_dwUnit = 2;
                // Slot i takes the name of intermediate type i, and the comment refers to the same
                // char array as the name.
                scs.m_vcchName = Misc.EnumInterMediateVarTypeToEStr((EnumeInterMediateVarType)i).ToArray();
                scs.m_vcchComment = scs.m_vcchName;
                scs.m_btStatus = 0;
                interMediateVarS.m_vcInterMediateVars[i] = scs;
            }
        }
    }
}
