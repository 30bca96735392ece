using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.CurrentView.ChlView
{
    /// <summary>
    /// 添加虚拟柜：输入虚拟设备号和备注 (MainFrame.OnAddCombMap_Click)
    /// </summary>
    public class AddCombDevID : Form
    {
        private NumericUpDown numDevID;
        private TextBox txtRemark;

        /// <summary>已存在的虚拟设备号，新设备号不可重复</summary>
        public List<int> ListExitDevID { get; set; }
        /// <summary>输入的虚拟设备号</summary>
        public int DevID { get; private set; }
        /// <summary>输入的备注</summary>
        public string Remark { get; private set; }

        public AddCombDevID()
        {
            Text = "添加虚拟柜";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(260, 110);

            Label lblDevID = new Label { Text = "设备号:", Left = 10, Top = 14, Width = 60 };
            numDevID = new NumericUpDown { Left = 75, Top = 10, Width = 170, Minimum = 1, Maximum = ushort.MaxValue };
            Label lblRemark = new Label { Text = "备注:", Left = 10, Top = 44, Width = 60 };
            txtRemark = new TextBox { Left = 75, Top = 40, Width = 170 };
            Button btnOK = new Button { Text = "确定", Left = 75, Top = 75, Width = 80 };
            Button btnCancel = new Button { Text = "取消", Left = 165, Top = 75, Width = 80, DialogResult = DialogResult.Cancel };
            btnOK.Click += BtnOK_Click;
            Controls.AddRange(new Control[] { lblDevID, numDevID, lblRemark, txtRemark, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            int nDevID = (int)numDevID.Value;
            if (ListExitDevID != null && ListExitDevID.Contains(nDevID))
            {
                MessageBox.Show(string.Format("虚拟设备号{0}已存在", nDevID), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DevID = nDevID;
            Remark = txtRemark.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
