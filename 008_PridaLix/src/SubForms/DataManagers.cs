/*
 * Editor pages that keep a list of variable entries in step with a grid, one row per entry.
 * VarListPage builds a borderless grid that fills the page, and after every cell edit it calls the
 * subclass's OnRowEdited with the row index. Each subclass loads its list into rows in list order,
 * so row n stands for entry n and the new-row placeholder sits at index Count. On an edit, a
 * cleared name on an existing row removes both the entry and the row, and an unknown name is
 * reported and ignored. A known name is resolved by FindVar and written to the entry at that
 * index, or to a new entry appended to the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// a page of the editor that lists variables by name: a grid whose first column is the
    /// variable (built-in, user or bus signal); a row with a new name adds an entry, an emptied
    /// name removes it. Edits go straight into the list the page was given.
    /// </summary>
    public abstract class VarListPage : Form
    {
        /// <summary>
        /// Subclasses add their columns here; row index n must keep matching entry n of the
        /// subclass's list.
        /// </summary>
        protected readonly DataGridView m_grid = new DataGridView();
        /// <summary>
        /// May be null, like m_bus; FindVar then skips that source.
        /// </summary>
        protected readonly ConstomVarS m_vars;
        protected readonly MsgSubPackTAddS m_bus;
        protected readonly bool m_bReadOnly;

        protected VarListPage(MsgSubPackTAddS bus, ConstomVarS vars, bool bReadOnly, string strTitle)
        {
            m_vars = vars;
            m_bus = bus;
            m_bReadOnly = bReadOnly;
            Text = strTitle;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            m_grid.Dock = DockStyle.Fill;
            m_grid.RowHeadersVisible = false;
            // In read-only mode the grid offers no empty row to type a new entry into.
            m_grid.AllowUserToAddRows = !bReadOnly;
            m_grid.ReadOnly = bReadOnly;
            // CellEndEdit passes only the row, so editing any column of a row rewrites the whole
            // entry from all of its cells.
            m_grid.CellEndEdit += (s, e) => OnRowEdited(e.RowIndex);
            Controls.Add(m_grid);
        }

        /// <summary>ID and source (1 user/built-in variable, 2 bus signal) of a name; false when it is unknown</summary>
        protected bool FindVar(string strName, out uint dwVarID, out byte btSrc)
        {
            // Cleared first so that a failed lookup leaves ID 0 and source 0.
            dwVarID = 0;
            btSrc = 0;
            // User and built-in variables are looked up before bus signals, so a name present in
            // both resolves to source 1 with the variable's ID.
            ConstomVar v = m_vars == null ? null : m_vars.gGetConstomVarByName(strName);
            if (v != null)
            {
                dwVarID = v.m_dwVarID;
                btSrc = 1;
                return true;
            }
            MsgSubPackT t = m_bus == null ? null : m_bus.gGetMsgSubPackTByName(strName);
            if (t != null)
            {
                dwVarID = t.m_dwVarID;
                btSrc = 2;
                return true;
            }
            return false;
        }

        protected string Cell(int nRow, int nCol)
        {
            // A cell that was never edited holds null and gives an empty string; trimming makes a
            // name of only spaces count as empty too.
            return Convert.ToString(m_grid.Rows[nRow].Cells[nCol].Value ?? "").Trim();
        }

        /// <summary>
        /// Called for existing rows and also for the new-row placeholder, whose index equals the
        /// list's Count.
        /// </summary>
        protected abstract void OnRowEdited(int nRow);
    }

    /// <summary>记录项: the values written to the record file, in order</summary>
    public partial class winFormRecordFileManager : VarListPage
    {
        private readonly RecordDataStS m_data;

        public winFormRecordFileManager(ref RecordDataStS data, MsgSubPackTAddS bus, ConstomVarS vars, bool bResetStep, byte btVarDBCMode, bool bReadOnly)
            : base(bus, vars, bReadOnly, multLangMng.GetLangStr(EnumLangID.BuildTest_TabRecordDataPage))
        {
            m_data = data;
            m_grid.Columns.Add("Name", "Name");
            // Export is a check box column; OnRowEdited stores it as btToExport 1 or 0.
            m_grid.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "Export", HeaderText = "Export" });
            m_grid.Columns[0].Width = 240;
            // Rows are added in list order, which sets up the match between row index and entry
            // index.
            foreach (RecordDataSt r in m_data.m_vcRecordDataSt)
                m_grid.Rows.Add(CharsExt.Str(r.m_vcchName), r.btToExport != 0);
        }

        protected override void OnRowEdited(int nRow)
        {
            string strName = Cell(nRow, 0);
            // Only a row that already has an entry can be removed. Clearing the name in the
            // placeholder row falls through to FindVar, which fails, and no message is shown for
            // the empty name.
            if (nRow < m_data.m_vcRecordDataSt.Count && strName == "")
            {
                m_data.m_vcRecordDataSt.RemoveAt(nRow);
                // The row is removed too, so later rows shift up by one together with their
                // entries.
                m_grid.Rows.RemoveAt(nRow);
                return;
            }
            uint dwID;
            byte btSrc;
            if (!FindVar(strName, out dwID, out btSrc))
            {
                if (strName != "")
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + strName);
                return;
            }
            // With 3 entries, an edit of row 1 rewrites entry 1, while a new name typed in row 3
            // builds a new entry that is appended below.
            RecordDataSt item = nRow < m_data.m_vcRecordDataSt.Count ? m_data.m_vcRecordDataSt[nRow] : new RecordDataSt();
            item.m_vcchName = strName.ToCharArray();
            item.dwVarID = dwID;
            item.btDataSrc = btSrc;
            // An untouched check box cell holds null, which is read as not exported.
            item.btToExport = (byte)(Convert.ToBoolean(m_grid.Rows[nRow].Cells[1].Value ?? false) ? 1 : 0);
            if (nRow >= m_data.m_vcRecordDataSt.Count)
                m_data.AddRecordDataSt(item);
        }
    }

    /// <summary>实时项: the values shown live, with a short name, unit and decimals</summary>
    public partial class winFormRTDataManager : VarListPage
    {
        private readonly RTDataStS m_data;

        public winFormRTDataManager(ref RTDataStS data, MsgSubPackTAddS bus, ConstomVarS vars, float fMaxVolt, float fMaxCurr, byte btVarDBCMode, bool bReadOnly)
            : base(bus, vars, bReadOnly, multLangMng.GetLangStr(EnumLangID.BuildTest_TabRTDataPage))
        {
            m_data = data;
            m_grid.Columns.Add("Name", "Name");
            m_grid.Columns.Add("Short", "Short name");
            m_grid.Columns.Add("Unit", "Unit");
            m_grid.Columns.Add("Fix", "Decimals");
            m_grid.Columns[0].Width = 200;
            // Decimals are shown as text and parsed back in OnRowEdited.
            foreach (RTDataSt r in m_data.m_vcRTDataSt)
                m_grid.Rows.Add(CharsExt.Str(r.m_vcchName), CharsExt.Str(r.m_vcchShortName), CharsExt.Str(r.m_vcchUnitName), r.btFixPoint.ToString());
        }

        protected override void OnRowEdited(int nRow)
        {
            string strName = Cell(nRow, 0);
            if (nRow < m_data.m_vcRTDataSt.Count && strName == "")
            {
                m_data.m_vcRTDataSt.RemoveAt(nRow);
                m_grid.Rows.RemoveAt(nRow);
                return;
            }
            uint dwID;
            byte btSrc;
            if (!FindVar(strName, out dwID, out btSrc))
            {
                if (strName != "")
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + strName);
                return;
            }
            RTDataSt item = nRow < m_data.m_vcRTDataSt.Count ? m_data.m_vcRTDataSt[nRow] : new RTDataSt();
            item.m_vcchName = strName.ToCharArray();
            // Short name and unit are taken as typed, with no lookup; an empty cell gives an empty
            // array.
            item.m_vcchShortName = Cell(nRow, 1).ToCharArray();
            item.m_vcchUnitName = Cell(nRow, 2).ToCharArray();
            // Text that is not an unsigned number falls back to 3 decimals, so "abc" gives 3 and
            // "2" gives 2; numbers above 255 wrap in the byte cast, so 300 gives 44.
            item.btFixPoint = (byte)DlgUtil.ToUInt(Cell(nRow, 3), 3);
            item.dwVarID = dwID;
            item.btDataSrc = btSrc;
            if (nRow >= m_data.m_vcRTDataSt.Count)
                m_data.m_vcRTDataSt.Add(item);
        }
    }

    /// <summary>NG 参数: a variable with its lower and upper limit (a number or a variable name) and an enable flag</summary>
    public partial class winFormNGParamters : VarListPage
    {
        private readonly NGParameterStS m_data;

        public winFormNGParamters(ref NGParameterStS data, MsgSubPackTAddS bus, ConstomVarS vars, byte btVarDBCMode, bool bReadOnly)
            : base(bus, vars, bReadOnly, multLangMng.GetLangStr(EnumLangID.BuildTest_NG_Parameter))
        {
            m_data = data;
            m_grid.Columns.Add("Name", "Name");
            m_grid.Columns.Add("Min", "Min");
            m_grid.Columns.Add("Max", "Max");
            m_grid.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "Enable", HeaderText = "Enable" });
            m_grid.Columns[0].Width = 200;
            foreach (NGParameterSt p in m_data.m_vcNGParameterStS)
            {
                // A limit stored as a variable shows its name; otherwise its number is shown in
                // invariant format, such as 4.2.
                string strMin = p.bValMinVar ? CharsExt.Str(p.m_vcchMinName) : DlgUtil.F(p.fValueMin);
                string strMax = p.bValMaxVar ? CharsExt.Str(p.m_vcchMaxName) : DlgUtil.F(p.fValueMax);
                m_grid.Rows.Add(CharsExt.Str(p.m_vcchName), strMin, strMax, p.m_btEnable > 0);
            }
        }

        /// <summary>
        /// Parses one limit cell into the row's fields. An empty cell means no limit and is stored
        /// as the number -999999, text that parses as a float is a number, and any other text must
        /// be a known variable name. Numbers are tried first, so "1e3" is read as 1000 and never as
        /// a name. For a name, fValue is left as it was and btSrc comes from FindVar; only a failed
        /// lookup returns false, after showing a message.
        /// </summary>
        private bool SetLimit(string str, ref bool bVar, ref float fValue, ref char[] chName, ref byte btSrc)
        {
            uint dwID;
            float f;
            if (str == "")
            {
                bVar = false;
                fValue = -999999;
                return true;
            }
            if (float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
            {
                bVar = false;
                fValue = f;
                return true;
            }
            if (FindVar(str, out dwID, out btSrc))
            {
                bVar = true;
                chName = str.ToCharArray();
                return true;
            }
            MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + str);
            return false;
        }

        protected override void OnRowEdited(int nRow)
        {
            string strName = Cell(nRow, 0);
            if (nRow < m_data.m_vcNGParameterStS.Count && strName == "")
            {
                m_data.m_vcNGParameterStS.RemoveAt(nRow);
                m_grid.Rows.RemoveAt(nRow);
                return;
            }
            uint dwID;
            byte btSrc;
            if (!FindVar(strName, out dwID, out btSrc))
            {
                if (strName != "")
                    MessageBox.Show(multLangMng.GetLangStr(EnumLangID.BuildTest_CalcuteVarError) + " : " + strName);
                return;
            }
            NGParameterSt p = nRow < m_data.m_vcNGParameterStS.Count ? m_data.m_vcNGParameterStS[nRow] : new NGParameterSt();
            p.m_vcchName = strName.ToCharArray();
            p.dwVarID = dwID;
            p.btDataSrc = btSrc;
            // The min limit is checked before the max. A bad min returns before the max and the
            // enable flag are read, and a new row then stays out of the list.
            if (!SetLimit(Cell(nRow, 1), ref p.bValMinVar, ref p.fValueMin, ref p.m_vcchMinName, ref p.btMinSrc))
                return;
            if (!SetLimit(Cell(nRow, 2), ref p.bValMaxVar, ref p.fValueMax, ref p.m_vcchMaxName, ref p.btMaxSrc))
                return;
            // An untouched check box reads as disabled.
            p.m_btEnable = (byte)(Convert.ToBoolean(m_grid.Rows[nRow].Cells[3].Value ?? false) ? 1 : 0);
            if (nRow >= m_data.m_vcNGParameterStS.Count)
                m_data.m_vcNGParameterStS.Add(p);
        }
    }
}
