/*
 * Small modal dialogs of the step editor, each built in code with DlgUtil helpers and opened by a
 * caller with ShowDialog. Each dialog writes its results only when OK is clicked (or the chosen
 * button in BoxMode, or a double click in winformSheetSelect). The results go either into public
 * fields the caller reads afterwards or into the object the dialog was given, so Cancel leaves
 * them untouched. Dialogs with a read-only flag disable OK or return before writing. Unparsable
 * text mostly falls back to a default or ends a list; winFormSetSMB and winFormProtectParam
 * instead show a message and keep the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>选择工作表: picks one sheet of a workbook</summary>
    public partial class winformSheetSelect : Form
    {
        /// <summary>
        /// Stays empty when the dialog is cancelled or no sheet is selected.
        /// </summary>
        public string strSheetName = "";

        public winformSheetSelect(List<string> vcSheet)
        {
            DlgUtil.InitDialog(this, "Sheet", 300, 260);
            ListBox list = new ListBox() { Location = new Point(10, 10), Size = new Size(280, 200) };
            list.Items.AddRange(vcSheet.ToArray());
            // The first sheet is preselected, so pressing OK without a click returns it.
            if (vcSheet.Count > 0) list.SelectedIndex = 0;
            Controls.Add(list);
            DlgUtil.AddOkCancel(this, 222, false).Click += (s, e) => { strSheetName = list.SelectedItem == null ? "" : list.SelectedItem.ToString(); };
            // A double click takes the sheet and closes with OK, without using the OK button.
            list.DoubleClick += (s, e) => { strSheetName = list.SelectedItem == null ? "" : list.SelectedItem.ToString(); DialogResult = DialogResult.OK; Close(); };
        }
    }

    /// <summary>项目名称: edits the project name of the step-file catalog</summary>
    public partial class winProjectName : Form
    {
        public winProjectName(ucDefaultStepStyleWindow owner)
        {
            DlgUtil.InitDialog(this, multLangMng.GetLangStr(EnumLangID.BuildTest_ProjectName), 340, 90);
            TextBox txt = DlgUtil.AddField(this, multLangMng.GetLangStr(EnumLangID.BuildTest_ProjectName), owner.ProjectNameText, 15, 120);
            // The trimmed name goes straight to the owner's ProjectNameText; Cancel leaves it
            // unchanged.
            DlgUtil.AddOkCancel(this, 55, false).Click += (s, e) => { owner.ProjectNameText = txt.Text.Trim(); };
        }
    }

    /// <summary>定点数: the Q format (number of fraction bits) of a fixed-point signal</summary>
    public partial class winFormFixPoint : Form
    {
        public int nFixPoint = 0;

        public winFormFixPoint()
        {
            DlgUtil.InitDialog(this, "Q", 260, 90);
            // Limits the entry to 0 through 31.
            NumericUpDown num = new NumericUpDown() { Minimum = 0, Maximum = 31, Location = new Point(80, 15), Size = new Size(80, 20) };
            Controls.Add(new Label() { Text = "Q", Location = new Point(10, 18), Size = new Size(60, 20) });
            Controls.Add(num);
            // nFixPoint stays 0 unless OK is pressed.
            DlgUtil.AddOkCancel(this, 55, false).Click += (s, e) => { nFixPoint = (int)num.Value; };
        }
    }

    /// <summary>
    /// asks what to do with edits of the DBC session: nResult 1 binds them to the step file,
    /// 3 saves them to a .dbc file, 4 aborts; 0 goes on without saving
    /// </summary>
    public partial class BoxMode : Form
    {
        /// <summary>
        /// Closing with the title bar leaves 0, the same result as No.
        /// </summary>
        public int nResult = 0;

        public BoxMode(string strMsg)
        {
            DlgUtil.InitDialog(this, multLangMng.GetLangStr(EnumLangID.BuildTest_Hit), 420, 120);
            Controls.Add(new Label() { Text = strMsg, Location = new Point(10, 10), Size = new Size(400, 50) });
            string[] texts = { multLangMng.GetLangStr(EnumLangID.BuildTest_BindStepFile), multLangMng.GetLangStr(EnumLangID.BuildTest_SaveDBCSession), "No", multLangMng.GetLangStr(EnumLangID.BuildTest_Cancel) };
            // Parallel to texts: the buttons, from left to right, give 1, 3, 0 and 4.
            int[] results = { 1, 3, 0, 4 };
            for (int i = 0; i < texts.Length; i++)
            {
                // Copied on each pass, because otherwise the lambdas would all share the one loop
                // variable i and read its final value 4, past the end of results.
                int nRes = results[i];
                // Every button closes with DialogResult.OK, so callers can tell the choices apart
                // only by nResult.
                Button btn = new Button() { Text = texts[i], Location = new Point(10 + i * 100, 75), Size = new Size(95, 28), DialogResult = DialogResult.OK };
                btn.Click += (s, e) => { nResult = nRes; };
                Controls.Add(btn);
            }
        }
    }

    /// <summary>直流内阻参数: the two DCR pulse currents and the pulse and rest times (ms)</summary>
    public partial class DCRConfWindow : Form
    {
        public st_DCRPrm m_stDCRPrm;

        public DCRConfWindow(st_DCRPrm dcrPrm, MsgSubPackTAddS msgSubS, ref ConstomVarS varS, ref List<ParamName> vcParamS,
            byte btVarDBCMode, ChlParamUnitVal paramUnit, bool bReadOnly)
        {
            // A null input is replaced by a new st_DCRPrm(0) before NbtCodec.Clone. The fields
            // below edit the returned value, which the caller reads as m_stDCRPrm after OK.
            m_stDCRPrm = NbtCodec.Clone(dcrPrm ?? new st_DCRPrm(0));
            DlgUtil.InitDialog(this, "DCR", 340, 200);
            TextBox txtC1 = DlgUtil.AddField(this, "Current 1 (A)", DlgUtil.F(m_stDCRPrm.fDCRCurr1), 10);
            TextBox txtT1 = DlgUtil.AddField(this, "Pulse 1 (ms)", m_stDCRPrm.tmDCRPulse1.ToString(), 40);
            TextBox txtC2 = DlgUtil.AddField(this, "Current 2 (A)", DlgUtil.F(m_stDCRPrm.fDCRCurr2), 70);
            TextBox txtT2 = DlgUtil.AddField(this, "Pulse 2 (ms)", m_stDCRPrm.tmDCRPulse2.ToString(), 100);
            TextBox txtRest = DlgUtil.AddField(this, "Rest (ms)", m_stDCRPrm.tmRest.ToString(), 130);
            Button btnOk = DlgUtil.AddOkCancel(this, 165, bReadOnly);
            // Read-only mode keeps OK disabled, so only Cancel or the close box ends the dialog.
            btnOk.Enabled = !bReadOnly;
            btnOk.Click += (s, e) =>
            {
                // Unparsable currents and times become 0.
                m_stDCRPrm.fDCRCurr1 = DlgUtil.ToFloat(txtC1.Text, 0);
                m_stDCRPrm.fDCRCurr2 = DlgUtil.ToFloat(txtC2.Text, 0);
                m_stDCRPrm.tmDCRPulse1 = DlgUtil.ToUInt(txtT1.Text, 0);
                m_stDCRPrm.tmDCRPulse2 = DlgUtil.ToUInt(txtT2.Text, 0);
                m_stDCRPrm.tmRest = DlgUtil.ToUInt(txtRest.Text, 0);
                // Both type flags are cleared on every OK, since the dialog has no control for
                // them.
                m_stDCRPrm.bDCRCurr1Type = false;
                m_stDCRPrm.bDCRCurr2Type = false;
            };
        }
    }

    /// <summary>
    /// 脉冲参数: the pulses of a pulse step, one row each: the value, or the name of a
    /// parameter variable (its index in the parameter-name list) marked as variable
    /// </summary>
    public partial class PulseConfWindow : Form
    {
        public st_PulsePrm m_stPulse;
        private readonly Label m_lblTestInfo = new Label();

        public PulseConfWindow(st_PulsePrm pulsePrm, MsgSubPackTAddS msgSubS, ref ConstomVarS varS, ref List<ParamName> vcParamS,
            byte btVarDBCMode, ChlParamUnitVal paramUnit, bool bReadOnly)
        {
            // A null input is replaced by a new st_PulsePrm before cloning, as in DCRConfWindow.
            m_stPulse = NbtCodec.Clone(pulsePrm ?? new st_PulsePrm(16));
            List<ParamName> vcParam = vcParamS;
            DlgUtil.InitDialog(this, "Pulse", 460, 420);
            m_lblTestInfo.Location = new Point(10, 5);
            m_lblTestInfo.Size = new Size(440, 20);
            Controls.Add(m_lblTestInfo);
            DataGridView grid = new DataGridView() { Location = new Point(10, 30), Size = new Size(440, 340), AllowUserToAddRows = false, RowHeadersVisible = false };
            grid.Columns.Add("No", "No");
            grid.Columns.Add("Value", "Value / parameter");
            grid.Columns[0].ReadOnly = true;
            // One row per slot of pulseProfile; only the first dwPulseCount slots show a value,
            // and the rest stay empty.
            for (int i = 0; i < m_stPulse.pulseProfile.Length; i++)
            {
                PulseProfile p = m_stPulse.pulseProfile[i];
                string strValue = "";
                if (i < m_stPulse.dwPulseCount)
                {
                    // dwfValueID holds either a parameter index, when bfValueType is set, or the
                    // raw 32 bits of a float; an index outside vcParam is shown as a float too.
                    // For instance, the bits 0x3FC00000 show as 1.5.
                    if (p.bfValueType && p.dwfValueID < vcParam.Count)
                        strValue = vcParam[(int)p.dwfValueID].strName;
                    else
                        strValue = DlgUtil.F(BitConverter.ToSingle(BitConverter.GetBytes(p.dwfValueID), 0));
                }
                grid.Rows.Add((i + 1).ToString(), strValue);
            }
            grid.ReadOnly = bReadOnly;
            Controls.Add(grid);
            Button btnOk = DlgUtil.AddOkCancel(this, 385, bReadOnly);
            btnOk.Enabled = !bReadOnly;
            btnOk.Click += (s, e) =>
            {
                uint nCount = 0;
                for (int i = 0; i < m_stPulse.pulseProfile.Length; i++)
                {
                    // Rows are read in order, and the first empty value ends the pulse list, so
                    // any later rows are dropped.
                    string str = Convert.ToString(grid.Rows[i].Cells[1].Value).Trim();
                    if (str == "") break;
                    PulseProfile p = m_stPulse.pulseProfile[i];
                    // Parameter names are matched before numbers, exactly and case-sensitively.
                    int nParam = vcParam.FindIndex(x => x.strName == str);
                    float f;
                    if (nParam >= 0)
                    {
                        p.bfValueType = true;
                        p.dwfValueID = (uint)nParam;
                    }
                    else if (float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                    {
                        p.bfValueType = false;
                        // Stores the float's raw bits, the reverse of the display above: "2"
                        // becomes 0x40000000.
                        p.dwfValueID = BitConverter.ToUInt32(BitConverter.GetBytes(f), 0);
                    }
                    else
                        break;
                    // Reached only for a parameter or a number; text that is neither also ends the
                    // list, so rows 1, x, 3 give a count of 1.
                    nCount++;
                }
                // Only the leading valid rows are counted; slots past the count keep whatever they
                // held.
                m_stPulse.dwPulseCount = nCount;
            };
        }

        /// <summary>
        /// Trims NUL padding from the three strings and shows them in one line above the grid,
        /// followed by the mass in grams and fSpecCap.
        /// </summary>
        public void setTestInfo(string strDesc, string strModel, string strBatch, float fMaterialQuality, float fSpecCap)
        {
            m_lblTestInfo.Text = string.Format("{0} {1} {2}  {3}g  {4}", strDesc.Trim('\0'), strModel.Trim('\0'), strBatch.Trim('\0'),
                fMaterialQuality, fSpecCap);
        }
    }

    /// <summary>
    /// SMBus 设置: read or write (1 read, 2 write, 3 write and read back) at a command address;
    /// the bytes to write as hex, or the name of a variable that holds them
    /// </summary>
    public partial class winFormSetSMB : Form
    {
        public winFormSetSMB(ref SetSMBSt setSMBSt, MsgSubPackTAddS msgSubPackTAddS, ConstomVarS vcConstomVarS,
            ref List<ParamName> vcParamNameS, byte btVarDBCMode, bool bReadOnly)
        {
            SetSMBSt st = setSMBSt;
            DlgUtil.InitDialog(this, "SMBus", 360, 200);
            ComboBox cbxRW = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(155, 10), Size = new Size(160, 20) };
            cbxRW.Items.AddRange(new object[] { "Read", "Write", "Write + read back" });
            // btReadWrite values 1 to 3 select the matching entry; any other value shows Read.
            cbxRW.SelectedIndex = st.btReadWrite >= 1 && st.btReadWrite <= 3 ? st.btReadWrite - 1 : 0;
            Controls.Add(new Label() { Text = "Action", Location = new Point(10, 13), Size = new Size(140, 20) });
            Controls.Add(cbxRW);
            TextBox txtAddr = DlgUtil.AddField(this, "Address (hex)", st.btActionAddr.ToString("X2"), 40);
            // Shows the variable name, or the first btActionBytes stored bytes as space-separated
            // hex such as 12 AB.
            string strValue = st.bWriteVar ? CharsExt.Str(st.m_vcWriteVarName)
                : (st.m_vcbtWriteVal == null ? "" : string.Join(" ", st.m_vcbtWriteVal.Take(st.btActionBytes).Select(b => b.ToString("X2"))));
            TextBox txtValue = DlgUtil.AddField(this, "Bytes (hex) / variable", strValue, 70);
            TextBox txtCount = DlgUtil.AddField(this, "Byte count", st.btActionBytes.ToString(), 100);
            Button btnOk = DlgUtil.AddOkCancel(this, 165, bReadOnly);
            btnOk.Enabled = !bReadOnly;
            btnOk.Click += (s, e) =>
            {
                st.btReadWrite = (byte)(cbxRW.SelectedIndex + 1);
                byte bt;
                // An address that is not hex, or is above FF, keeps the previous address.
                if (byte.TryParse(txtAddr.Text.Trim(), NumberStyles.HexNumber, null, out bt))
                    st.btActionAddr = bt;
                string str = txtValue.Text.Trim();
                string strHex = str.Replace(" ", "");
                // The name of an existing user variable wins over hex, so text matching both is
                // taken as a variable; only variables are looked up, not bus signals.
                if (str != "" && vcConstomVarS.gGetConstomVarByName(str) != null)
                {
                    st.bWriteVar = true;
                    st.m_vcWriteVarName = str.ToCharArray();
                    st.btActionBytes = (byte)DlgUtil.ToUInt(txtCount.Text, 0);
                }
                else if (Misc.IsHexNum2Len(strHex) || strHex == "")
                {
                    st.bWriteVar = false;
                    // Fills a new 64-byte buffer: "12 AB" becomes 12AB, n is 2, and bytes 0x12 and
                    // 0xAB fill the start while the rest stay 0.
                    st.m_vcbtWriteVal = new byte[64];
                    int n = strHex.Length / 2;
                    for (int i = 0; i < n && i < 64; i++)
                        st.m_vcbtWriteVal[i] = Convert.ToByte(strHex.Substring(i * 2, 2), 16);
                    // A read keeps the typed byte count; a write uses the number of hex bytes
                    // given, at most 64.
                    st.btActionBytes = (byte)(st.btReadWrite == 1 ? DlgUtil.ToUInt(txtCount.Text, 0) : (uint)Math.Min(n, 64));
                }
                else
                {
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + str);
                    // None keeps the dialog open so the text can be corrected; the action and
                    // address keep the values already set on st.
                    DialogResult = DialogResult.None;
                }
            };
        }
    }

    /// <summary>
    /// 专业保护参数: the professional protections of a step, one row per setting: the switches as
    /// check boxes, the values and counts as numbers, a bias table as "a, b, c"
    /// </summary>
    public partial class winFormProtectParam : Form
    {
        public winFormProtectParam(StepInfoT stepCfg, ref ProfessialProtectParam prtParam, bool bReadOnly)
        {
            ProfessialProtectParam prt = prtParam;
            DlgUtil.InitDialog(this, multLangMng.GetLangStr(EnumLangID.BuildTest_ProtectMainChlStopCond), 560, 480);
            DataGridView grid = new DataGridView() { Location = new Point(10, 10), Size = new Size(540, 420), AllowUserToAddRows = false, RowHeadersVisible = false, ReadOnly = bReadOnly };
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("Value", "Value");
            grid.Columns[0].ReadOnly = true;
            grid.Columns[0].Width = 300;
            grid.Columns[1].Width = 200;
            List<System.Reflection.FieldInfo> fields = new List<System.Reflection.FieldInfo>();
            // One row per public field. The fields are kept in the same order in the fields list,
            // so row i is written back to fields[i].
            foreach (System.Reflection.FieldInfo f in typeof(ProfessialProtectParam).GetFields())
            {
                object v = f.GetValue(prt);
                string str;
                // Double arrays show as a comma list such as 0.1, 0.2; doubles and other types use
                // invariant format, so a bool shows as True.
                if (f.FieldType == typeof(double[]))
                    str = v == null ? "" : string.Join(", ", ((double[])v).Select(d => DlgUtil.F(d)));
                else if (f.FieldType == typeof(double))
                    str = DlgUtil.F((double)v);
                else
                    str = Convert.ToString(v, CultureInfo.InvariantCulture);
                grid.Rows.Add(f.Name, str);
                fields.Add(f);
            }
            Controls.Add(grid);
            Button btnOk = DlgUtil.AddOkCancel(this, 445, bReadOnly);
            btnOk.Click += (s, e) =>
            {
                // In read-only mode OK writes nothing but still closes the dialog.
                if (bReadOnly) return;
                for (int i = 0; i < fields.Count; i++)
                {
                    System.Reflection.FieldInfo f = fields[i];
                    string str = Convert.ToString(grid.Rows[i].Cells[1].Value).Trim();
                    try
                    {
                        // An empty cell gives an empty array, and each comma-separated part must
                        // parse as an invariant double. A bool accepts 1 or true in any case, and
                        // any other text, including 0, gives false.
                        if (f.FieldType == typeof(double[]))
                            f.SetValue(prt, str == "" ? new double[0] : str.Split(',').Select(x => double.Parse(x.Trim(), CultureInfo.InvariantCulture)).ToArray());
                        else if (f.FieldType == typeof(bool))
                            f.SetValue(prt, str == "1" || string.Compare(str, "true", true) == 0);
                        else
                            f.SetValue(prt, Convert.ChangeType(str, f.FieldType, CultureInfo.InvariantCulture));
                    }
                    catch (FormatException)
                    {
                        // A FormatException stops at that field and keeps the dialog open; fields
                        // before it have already been set on prt.
                        MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + f.Name);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
            };
        }
    }
}
