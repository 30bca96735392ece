/*
 * Shows, as a modal dialog, the samples a barcode check service rejected, one row per error entry,
 * matched back to the channels that were sent. The caller builds it with the step, the channels,
 * the parsed result and whether the check ran after start. For the after-start case the caller
 * also fills DicChlBarcodeAfterStart before ShowDialog, because the Load handler reads that map
 * only when the form loads. Load picks a barcode for each channel, then looks up each error's
 * sample code among those barcodes to fill the device, unit and channel columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;

namespace Steps
{
    public partial class WHCNBarcodeCheck : Form
    {
        private Step _step;
        private CheckResult _result;
        private bool _isStartSuccess = false;
        private List<Channel> _listChl = new List<Channel>();

        /// <summary>
        /// Filled by the caller between construction and ShowDialog. It is keyed by channel and
        /// read in the Load handler only when the form was built with isStartSuccess true.
        /// </summary>
        public Dictionary<Channel, string> DicChlBarcodeAfterStart = new Dictionary<Channel, string>();//启动后的通道条码


        public WHCNBarcodeCheck(Step step, List<Channel> listChl, CheckResult result, bool isStartSuccess = false)
        {
            InitializeComponent();
            _step = step;
            _listChl = listChl;
            _result = result;
            _isStartSuccess = isStartSuccess;
            // Must run after _isStartSuccess is set, since the title suffix depends on it. It also
            // replaces the designer's header texts with resource strings.
            RefreshLanguage();
            this.Icon = ProgramImage.Icon;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void WHCNBarcodeCheck_Load(object sender, EventArgs e)
        {
            try
            {
                Dictionary<Channel, string> dicChlBarCode = new Dictionary<Channel, string>();
                if (_isStartSuccess)
                {
                    foreach (var tmpChl in _listChl)
                    {
                        string barcode = string.Empty;
                        // A channel missing from the map falls back to the database read below.
                        if (DicChlBarcodeAfterStart.TryGetValue(tmpChl, out barcode))//启动成功,通道没有完成测试，但条码在启动之前扫描，availableTime是null，所以使用启动成功记录的条码
                        {
                            dicChlBarCode[tmpChl] = barcode;
                        }
                        else//如果是启动成功后。重试条码校验时，需要从数据库读取最新条码
                        {
                            dicChlBarCode[tmpChl] = Common.MySql.GetBarcode(tmpChl, 0);
                        }
                    }
                }
                else
                {
                    foreach (var tmpChl in _listChl)
                    {
                        dicChlBarCode[tmpChl] = tmpChl.Barcode;
                    }
                }

                dataGridView1.Rows.Clear();
                int index = 1;
                string testItem = string.Empty;
                string fixName = string.Empty;
                string tester = string.Empty;
                // Remark needs at least one '$' for remarks[1]; with fewer parts the exception
                // lands in the catch below and the grid stays empty. For example, "A$B$C" gives
                // testItem B and fixName C but no tester, since index 4 needs five parts.
                string[] remarks = _step.Remark.Split('$');
                testItem = remarks[1];//Remark结构:BT1-23$测试项1$photo2$备注$测试人. Remark unique
                if (remarks.Count() > 2)
                {
                    fixName = remarks[2];
                }
                if (remarks.Count() > 4)
                {
                    tester = remarks[4];
                }
                // With no result or no error list, no rows are added.
                if (_result != null && _result.data != null && _result.data.error != null)
                {
                    foreach (var item in _result.data.error)
                    {
                        // Matches by barcode value. If two channels share a barcode, the first
                        // entry is used. With no match, the row has blank device, unit and channel
                        // cells but still shows the reported sample code.
                        var canel = dicChlBarCode.Where(p => p.Value == item.errorsampleCode).ToList();
                        if (canel.Count > 0)
                        {
                            var chl = canel[0];
                            dataGridView1.Rows.Add(index, chl.Key.DevUid, chl.Key.UnitID, chl.Key.ChlID, chl.Value, _step.StepFileName, testItem, fixName, tester, item.errorMessage);
                            index++;
                        }
                        else
                        {
                            dataGridView1.Rows.Add(index, string.Empty, string.Empty, string.Empty, item.errorsampleCode, _step.StepFileName, testItem, fixName, tester, item.errorMessage);
                            index++;
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void RefreshLanguage()
        {
            //按钮
            btnOK.Text = Common.Resource.Resource.ok;
            //界面
            this.Text = Common.Resource.Resource.errorMsg;
            // The suffix tells the user whether these errors came from the check before start or
            // after a successful start.
            if (_isStartSuccess)
            {
                this.Text += "(" + Common.Resource.Resource.AfterStart + ")";
            }
            else
            {
                this.Text += "(" + Common.Resource.Resource.BeforeStart + ")";
            }
            //列表
            this.ColIndex.HeaderText = Common.Resource.Resource.index;
            this.ColDev.HeaderText = Common.Resource.Resource.devID;
            this.ColUnit.HeaderText = Common.Resource.Resource.unitID;
            this.ColChl.HeaderText = Common.Resource.Resource.chlID;
            this.ColBarCode.HeaderText = Common.Resource.Resource.barcode;
            this.ColStepFile.HeaderText = Common.Resource.Resource.stepFileName;
            ColtestProject.HeaderText = Common.Resource.Resource.TestItem;
            ColFixName.HeaderText = Common.Resource.Resource.FixtureAlias;
            ColTestName.HeaderText = Common.Resource.Resource.TesterName;
            this.ColErr.HeaderText = Common.Resource.Resource.errorMsg;
        }
    }
}
