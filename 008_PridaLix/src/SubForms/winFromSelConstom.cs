/*
 * Shows the pickable custom variables and then the bus signals in one single-select list, keeping
 * the object behind each row in a parallel list. On double-click or OK it stores the choice in the
 * public fields that the caller reads once the dialog closes. A name typed into the aux box is
 * checked before the list, so it wins over any selected row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// 选择变量: picks a variable for a step cell. m_btMode tells the list it came from: 1 the
    /// variable table (m_ConstomSel), 2 the picked bus signals (m_MsgSubPack); an aux-channel name
    /// ("AuxVolt_?", "AuxTemp_?" with the channel typed in) comes back in strAuxName with m_bAuxVar.
    /// </summary>
    public partial class winFromSelConstom : Form
    {
        /// <summary>
        /// Becomes true only when Pick succeeds.
        /// </summary>
        public bool m_bSelSta = false;
        public bool m_bAuxVar = false;
        /// <summary>
        /// Stays 0 for an aux pick, which sets m_bAuxVar instead.
        /// </summary>
        public byte m_btMode = 0;
        public ConstomVar m_ConstomSel = null;
        public MsgSubPackT m_MsgSubPack = null;
        public string strAuxName = "";

        private readonly ListView m_list = new ListView();
        private readonly TextBox m_txtAux = new TextBox();
        /// <summary>
        /// Row i of m_list shows m_vcItem[i], because both are filled in the same step; Pick maps
        /// the selected index back through this list.
        /// </summary>
        private readonly List<object> m_vcItem = new List<object>();

        public winFromSelConstom(MsgSubPackTAddS msgSubPackTAddS, ConstomVarS constomVarS, byte btVarDBCMode, int nMode)
        {
            DlgUtil.InitDialog(this, multLangMng.GetLangStr(EnumLangID.BuildTest_CertainVar), 460, 420);
            m_list.View = View.Details;
            m_list.FullRowSelect = true;
            m_list.MultiSelect = false;
            m_list.Location = new Point(10, 10);
            m_list.Size = new Size(440, 330);
            m_list.Columns.Add("Name", 200);
            m_list.Columns.Add("Source", 220);
            foreach (ConstomVar v in constomVarS.m_vcConstomVar)
            {
                // Null entries and the ResetDel and TransVir kinds are not offered, and nameless
                // ones are skipped below. A skipped entry adds neither a row nor an item, so the
                // two lists stay aligned.
                if (v == null || v.m_btVarSrc == EnumConstomType.eConstomType_ConstomerResetDel || v.m_btVarSrc == EnumConstomType.eConstomType_ConstomerTransVir)
                    continue;
                string strName = CharsExt.Str(v.m_vcchName);
                if (strName == "") continue;
                m_list.Items.Add(new ListViewItem(new string[] { strName, v.m_btVarSrc == EnumConstomType.eConstomType_Certain ? "Built-in" : "User" }));
                m_vcItem.Add(v);
            }
            if (msgSubPackTAddS != null)
            {
                // Signals come after all variables: with 3 variables listed, the first signal sits
                // at index 3 of both lists.
                foreach (MsgSubPackT t in msgSubPackTAddS.AllSignals())
                {
                    m_list.Items.Add(new ListViewItem(new string[] { CharsExt.Str(t.m_vcchName), "DBC " + CharsExt.Str(t.m_vcchMsgName) }));
                    m_vcItem.Add(t);
                }
            }
            m_list.DoubleClick += (s, e) => { if (Pick()) { DialogResult = DialogResult.OK; Close(); } };
            Controls.Add(m_list);
            Controls.Add(new Label() { Text = "Aux:", Location = new Point(10, 353), Size = new Size(40, 20) });
            m_txtAux.Location = new Point(55, 350);
            m_txtAux.Size = new Size(120, 20);
            Controls.Add(m_txtAux);
            Button btnOk = DlgUtil.AddOkCancel(this, 385, false);
            // With DialogResult None the button does not close the form by itself. The click
            // handler closes only when Pick succeeds, so OK with no row selected and no aux name
            // leaves the dialog open.
            btnOk.DialogResult = DialogResult.None;
            btnOk.Click += (s, e) => { if (Pick()) { DialogResult = DialogResult.OK; Close(); } };
        }

        private bool Pick()
        {
            // "AuxTemp_3" returns at once with m_bAuxVar set, whatever row is selected.
            string strAux = m_txtAux.Text.Trim();
            if (strAux.StartsWith("AuxVolt_") || strAux.StartsWith("AuxTemp_"))
            {
                strAuxName = strAux;
                m_bAuxVar = true;
                m_bSelSta = true;
                return true;
            }
            if (m_list.SelectedIndices.Count == 0)
                return false;
            // Any item that is not a ConstomVar was added by the signal loop, so the cast to
            // MsgSubPackT holds.
            object item = m_vcItem[m_list.SelectedIndices[0]];
            if (item is ConstomVar)
            {
                m_ConstomSel = (ConstomVar)item;
                m_btMode = 1;
            }
            else
            {
                m_MsgSubPack = (MsgSubPackT)item;
                m_btMode = 2;
            }
            m_bSelSta = true;
            return true;
        }
    }
}
