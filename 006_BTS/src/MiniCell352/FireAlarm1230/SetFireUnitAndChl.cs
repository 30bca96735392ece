/*
 * Small dialog that collects a device, unit and channel number into spray. OK checks that all
 * three boxes are filled, parses them into spray and sets DialogResult to OK; Cancel sets
 * DialogResult to Cancel. The caller reads spray after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using Common.Resource;

namespace BTS.MiniCell352.FireAlarm1230
{
    public partial class SetFireUnitAndChl : Form
    {
        /// <summary>
        /// Filled only by a successful OK. After a cancel it keeps whatever values it already held.
        /// </summary>
        public SprayInfo spray = new SprayInfo();
        
        public SetFireUnitAndChl()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新界面显示语言
        /// </summary>
        public void RefreshLanguage()
        {
            this.lblUnit.Text = Resource.unitID + ":";
            this.lblChl.Text = Resource.chlID + ":";
            this.lblDev.Text = Resource.devID + ":";
            this.btnOK.Text = Resource.ok;
            this.btnChannel.Text = Resource.cancel;
            this.Text = Resource.spraySetting;
        }

       
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!this.Apply())
            {
                return;
            }
            // Parsing happens only after Apply has found all three boxes non-blank. Setting
            // DialogResult closes the form when it is shown modally.
            spray.nDev = int.Parse(this.txtDev.Text);
            spray.nUnit = int.Parse(this.txtUnit.Text);
            spray.nChl = int.Parse(this.txtChl.Text);
            this.DialogResult = DialogResult.OK;
        }

        private void btnChannel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 检查输入参数是否为空
        /// </summary>
        /// <returns></returns>
        private bool Apply()
        {
            // Whitespace-only entries count as empty, and one error box covers any of the three
            // fields.
            if (string.IsNullOrWhiteSpace(this.txtDev.Text)||(string.IsNullOrWhiteSpace(this.txtUnit.Text))
                ||(string.IsNullOrWhiteSpace(this.txtChl.Text)))
            {
                MessageBox.Show(Resource.confParamEmpty, Resource.error,
                               MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }
    }

    public class SprayInfo
    {
        public int nDev { get; set; }
        public int nUnit { get; set; }
        public int nChl { get; set; }

        public SprayInfo()
        { }
    }
    
}
