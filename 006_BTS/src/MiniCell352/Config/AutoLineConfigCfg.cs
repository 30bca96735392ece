/*
 * Lets the user edit the automatic-line settings held in the inherited _sysConfig. SetConfig
 * copies those settings into the controls, OnApply checks the multi-step start options, and
 * GetConfig writes the controls back into _sysConfig. SetConfig raises _loading while it fills the
 * controls. The CheckedChanged handlers keep the dependent inputs enabled or visible as boxes and
 * radio buttons change. The fixture grid maps a fixture number to the zone, row, column and layer
 * of its location, one row per dictionary entry.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.Resource;
using CommonCtrl;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 自动线配置
    /// </summary>
    public partial class AutoLineConfigCfg : AutoLineConfigForm
    {
        /// <summary>
        /// 自动线配置界面
        /// </summary>
        public AutoLineConfigCfg()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// 点击应用按钮触发
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            // Returns false to block the apply, after showing a message. The checks run only when
            // multi-step start is ticked, in this order: device type, IsStepMES, template path.
            // The first check that fails ends the method.
            try
            {                
                //多工步启动时要求设备机型为BTS82且非客户定制机型
                if (chkStartWithMultiStep.Checked)
                {
                    if(_sysConfig.DevType != "BTS82")
                    {
                        MessageBox.Show(Resource.FeatureOnlySupDevBTS82);
                        return false;
                    }

                    if (!_sysConfig.IsStepMES)
                    {
                        MessageBox.Show(Resource.CustomStepCannotSetMultiStep);
                        return false;
                    }
                    //要求工步模板路径不为空
                    if (string.IsNullOrWhiteSpace(txtMultiStepTempletPath.Text))
                    {
                        MessageBox.Show(Resource.SetStepTemplet);
                        return false;
                    }
                }
            }
            catch (Exception exp)
            {
                // An unexpected exception is logged and the apply is refused instead of passing
                // silently.
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
            return true;
        }


        /// <summary>
        /// 获取界面配置
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // A new dictionary is built on each call, so rows deleted from the grid also drop
                // out of the saved map.
                System.Collections.Generic.Dictionary<int, LocationRequestInfo> dictLoc = new System.Collections.Generic.Dictionary<int, LocationRequestInfo>(); 

                // Count - 1 skips the last row, because a grid that lets users add rows always
                // keeps an empty new-row placeholder at the end.
                for (int i = 0; i < dataGridMapLocatNo.Rows.Count - 1; i++)
                {
                    string[] strs = new string[5];
                    LocationRequestInfo locRequestInfo = new LocationRequestInfo();
                    for (int j = 0; j < 5; j++)
                    {
                        // Empty cells other than the zone (index 1) are written back into the grid
                        // as "0". An empty zone stays null, and Convert.ToString turns it into "".
                        // Example: cells 3, empty, 2, empty, 1 give key 3, Zone "", RowNo 2, ColNo
                        // 0, LayerNo 1.
                        if (dataGridMapLocatNo.Rows[i].Cells[j].Value == null && j != 1)
                        {
                            dataGridMapLocatNo.Rows[i].Cells[j].Value = "0";
                        }
                        strs[j] = Convert.ToString(dataGridMapLocatNo.Rows[i].Cells[j].Value);
                    }
                    locRequestInfo.Zone = strs[1];
                    // int.Parse throws on text such as "A1" or "2.5", and the catch below handles
                    // it.
                    locRequestInfo.RowNo = int.Parse(strs[2]);
                    locRequestInfo.ColNo = int.Parse(strs[3]);
                    locRequestInfo.LayerNo = int.Parse(strs[4]);
                    // Add throws on a repeated fixture number; the catch then logs, shows the error
                    // and returns before any field below is written, so a duplicate or non-numeric
                    // cell leaves the whole saved configuration unchanged.
                    dictLoc.Add(int.Parse(strs[0]), locRequestInfo);
                }                
                _sysConfig.DictFixtureLocation = dictLoc;
                // All three radio flags are stored as they stand, so SetConfig can later restore
                // the same choice.
                _sysConfig.IsL48 = radioL48.Checked;
                _sysConfig.IsL49 = radioL49.Checked;
                _sysConfig.IsLNew = radioLNew.Checked;
                _sysConfig.IsTimeoutRing = chkTimeoutAlarm.Checked;
                _sysConfig.CheckLocateDelay = lmtxtLocateDelay.Text;
                _sysConfig.CheckMaxTimeOut = lmtxtMaxLocateTimeOut.Text;
                _sysConfig.IsStartWithMultiStepWcs = chkStartWithMultiStep.Checked;
                _sysConfig.MultiStepTempletPath = txtMultiStepTempletPath.Text;

                _sysConfig.UrlAutoConfig = txtWcsUrl.Text;
                _sysConfig.IsUrlAutoConfig = ckUrl.Checked;

                //多工步功能判断
                if (!_sysConfig.IsStepMES)
                {
                    // The checkbox value was stored just above, but without IsStepMES it is forced
                    // back to false here, whatever the user ticked.
                    _sysConfig.IsStartWithMultiStepWcs = false;
                }
                
            }
            catch (Exception exp)
            {
                // Nothing is rethrown and the method returns no value, so the caller cannot tell
                // that the save failed.
                Common.LogFile.LogErr(exp.ToString());
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// 设置界面配置
        /// </summary>
        public override void SetConfig()
        {
            // _loading is lowered after the catch, so it returns to false even if loading fails
            // partway.
            _loading = true;

            try
            {
                // Captions are localized first, then the panels that do not apply to the current
                // start mode are hidden.
                RefreshLanguage();
                ControlHidingSettings();
                // A missing map is replaced by an empty dictionary, so the loop below and a later
                // GetConfig never see null.
                if (_sysConfig.DictFixtureLocation == null)
                {
                    _sysConfig.DictFixtureLocation = new System.Collections.Generic.Dictionary<int, LocationRequestInfo>();
                }

                if (_sysConfig.DictFixtureLocation == null)
                {
                    _sysConfig.DictFixtureLocation = new System.Collections.Generic.Dictionary<int, LocationRequestInfo>();
                }
                
                // Clearing the rows first keeps repeated SetConfig calls from duplicating them.
                // The cell order (fixture, zone, row, column, layer) matches the column indexes 0
                // to 4 that GetConfig reads.
                dataGridMapLocatNo.Rows.Clear();
                foreach (int key in _sysConfig.DictFixtureLocation.Keys)
                {
                    LocationRequestInfo locRequestInfo = _sysConfig.DictFixtureLocation[key];
                    dataGridMapLocatNo.Rows.Add(new object[] {key,locRequestInfo.Zone,locRequestInfo.RowNo,locRequestInfo.ColNo,locRequestInfo.LayerNo});
                }
                // IsL48 wins over IsL49; if both are true, L48 is selected. If neither is set,
                // LNew is selected and the URL group, hidden by the designer, is shown.
                if (_sysConfig.IsL48)
                {
                    radioL48.Checked = true;
                    radioL49.Checked = false;
                    radioLNew.Checked = false;
                }
                else if(_sysConfig.IsL49)
                {
                    radioL48.Checked = false;
                    radioL49.Checked = true;
                    radioLNew.Checked = false;
                }
                else
                {
                    radioL48.Checked = false;
                    radioL49.Checked = false;
                    radioLNew.Checked = true;
                    groupUrl.Visible = true;
                }
                // The defaults "20" and "60" are written into _sysConfig only when the alarm is on
                // and the stored value is blank. The labels give them as seconds and minutes.
                if (_sysConfig.IsTimeoutRing)
                {
                    chkTimeoutAlarm.Checked = true;
                    lmtxtLocateDelay.Enabled = true;
                    lmtxtMaxLocateTimeOut.Enabled = true;

                    if (string.IsNullOrWhiteSpace(_sysConfig.CheckLocateDelay))
                    {
                        _sysConfig.CheckLocateDelay = "20";
                    }
                    if (string.IsNullOrWhiteSpace(_sysConfig.CheckMaxTimeOut))
                    {
                        _sysConfig.CheckMaxTimeOut = "60";
                    }
                    lmtxtLocateDelay.Text = _sysConfig.CheckLocateDelay;
                    lmtxtMaxLocateTimeOut.Text = _sysConfig.CheckMaxTimeOut;
                }
                else
                {
                    lmtxtLocateDelay.Enabled = false;
                    lmtxtMaxLocateTimeOut.Enabled = false;
                }

                // These lines run for both branches, so the boxes show the stored values even
                // while they are disabled. Setting Checked raises chkTimeoutAlarm_CheckedChanged
                // only when the value actually changes.
                chkTimeoutAlarm.Checked = _sysConfig.IsTimeoutRing;
                lmtxtLocateDelay.Text = _sysConfig.CheckLocateDelay;
                lmtxtMaxLocateTimeOut.Text = _sysConfig.CheckMaxTimeOut;

                //加载多工步配置
                chkStartWithMultiStep.Checked = _sysConfig.IsStartWithMultiStepWcs;
                // Setting the checkbox above raises chkStartWithMultiStep_CheckedChanged only when
                // the value changes. Otherwise the button keeps its designer state, which is
                // disabled.
                txtMultiStepTempletPath.Text = _sysConfig.MultiStepTempletPath;

                //URL配置
                txtWcsUrl.Text = _sysConfig.UrlAutoConfig;
                ckUrl.Checked = _sysConfig.IsUrlAutoConfig;

            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
            }

            _loading = false;
        }

        /// <summary>
        /// Uses the same enable rule as SetConfig, so both delay boxes follow the alarm checkbox
        /// whether the user changes it or SetConfig does.
        /// </summary>
        private void chkTimeoutAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTimeoutAlarm.Checked)
            {
                lmtxtLocateDelay.Enabled = true;
                lmtxtMaxLocateTimeOut.Enabled = true;
            }
            else
            {
                lmtxtLocateDelay.Enabled = false;
                lmtxtMaxLocateTimeOut.Enabled = false;
            }
        }

        private void chkStartWithMultiStep_CheckedChanged(object sender, EventArgs e)
        {
            // The path box is read-only, so enabling it changes only its look. The browse button
            // is the only way to fill it.
            txtMultiStepTempletPath.Enabled = chkStartWithMultiStep.Checked;
            btnSelMultiStepTemplet.Enabled = chkStartWithMultiStep.Checked;
        }

        private void btnSelMultiStepTemplet_Click(object sender, EventArgs e)
        {
            // The path changes only when the user confirms with OK. Cancelling keeps the previous
            // path. The filter shows a localized label followed by the *.xml pattern.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Resource.StepFile + "(*.xml)|*.xml";
            if (dialog.ShowDialog() == DialogResult.OK)
                txtMultiStepTempletPath.Text = dialog.FileName;
        }

        /// <summary>
        /// 刷新显示语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Localized resource strings replace the Chinese captions set in the designer. The
            // tooltips attach longer descriptions to the shortened labels.
            groupPanel4.Text = Resource.TimeOut + Resource.Alarm;
            lblMaxLocateTimeOut2.Text = Resource.minute;
            lblLocateDelay2.Text = Resource.Second;
            lblMaxLocateTimeOut1.Text = Resource.informToPlace;
            toolTip1.SetToolTip(lblMaxLocateTimeOut1, Resource.NotPlateTimeout);
            lblLocateDelay1.Text = Resource.checkCargoLocation;
            toolTip1.SetToolTip(lblLocateDelay1, Resource.ChkLocation);
            chkTimeoutAlarm.Text = Resource.LogRelTimeAlarm;            
            groupPanel1.Text = Resource.PullWireMode;
            ColFixNo.HeaderText = Resource.FixtureID;
            ColLocatZone.HeaderText = Resource.AreaNum;
            ColLocatRowNo.HeaderText = Resource.CargoRowNum;
            ColLocatColNo.HeaderText = Resource.CargoColNum;
            ColLocatLayerNo.HeaderText = Resource.LocaLayerNum;
            lblMap.Text = Resource.FixNumlocatNumTab;
            grpPnlMultiStep.Text = Resource.LimCapChDisch;
            chkStartWithMultiStep.Text = Resource.MulStepEntCont;
            lblMultiStepPath.Text = Resource.MultiStepPathT;
            toolTip1.SetToolTip(lblMultiStepPath, Resource.MultiStepPath);
            //URL配置
            groupUrl.Text = Resource.UrlSetting;
            ckUrl.Text = Resource.UrlLink;
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }


        /// <summary>
        /// 不同机型需要隐藏某些控件
        /// </summary>
        void ControlHidingSettings()
        {
            //抛盘机 隐藏 拉线模式 多工步整柜启动
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.OutSieveCar)
            {
                // Nothing in this class makes these panels visible again. GetConfig still saves
                // their radio and multi-step values even while they are hidden.
                groupPanel1.Visible = false;
                grpPnlMultiStep.Visible = false; 
            }
        }

        private void radioLNew_CheckedChanged(object sender, EventArgs e)
        {
            // This handler also runs when SetConfig sets the radios from code, so the URL group
            // follows the LNew selection in both cases.
            groupUrl.Visible = radioLNew.Checked;
        }
    }
}
