using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// 工步检查: lists the problems the step check found (row, column, message). OK means go on
    /// (m_bStart: save, export or start); the caller goes on only when the checks passed too.
    /// </summary>
    public partial class stepCheckWindow : Form
    {
        public bool m_bStart = false;

        public stepCheckWindow(bool bFromStart, bool bShowButton, bool bStepOK, bool bCheckOK, List<st_ErrorRcr> vcError)
        {
            DlgUtil.InitDialog(this, multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Check), 560, 360);
            ListView list = new ListView() { View = View.Details, FullRowSelect = true, Location = new Point(10, 10), Size = new Size(540, 300) };
            list.Columns.Add("Row", 50);
            list.Columns.Add("Column", 60);
            list.Columns.Add("Type", 50);
            list.Columns.Add("Message", 360);
            foreach (st_ErrorRcr e in vcError)
                list.Items.Add(new ListViewItem(new string[] { e.strStepRow.ToString(), e.strStepCol.ToString(), e.strErrType.ToString(), e.strError }));
            if (vcError.Count == 0)
                list.Items.Add(new ListViewItem(new string[] { "", "", "", multLangMng.GetLangStr(EnumLangID.BuildTest_Menu_Check) + " OK" }));
            Controls.Add(list);
            Button btnOk = DlgUtil.AddOkCancel(this, 322, false);
            bool bPass = bStepOK && bCheckOK;
            btnOk.Visible = bShowButton || bPass;
            if (bFromStart)
                btnOk.Text = multLangMng.GetLangStr(EnumLangID.BTSC_ConfmStart);
            btnOk.Click += (s, e) => { m_bStart = true; };
        }
    }
}
