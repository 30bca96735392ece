/*
 * Loads, shows, edits and saves the whole-cabinet recording settings: four record times, four
 * record intervals and a stop-and-protect flag. The constructor stores the client and system
 * config and localises the labels. On Load, the ApplyToAllDev value is copied into the apply-all
 * check box, and LoadPrt reads the protection data through Common.XmlProtect and fills the text
 * boxes with SetWhole. Saving runs the other way: GetWhole copies the boxes into a fresh
 * Common.StepAtlPrt, an optional password check follows, and the result is written to an XML file
 * whose name depends on the check box. ApplyToAllDev and DevID must be set before the form loads,
 * because Load reads them once to pick the file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BTS.CurrentView.QuavilorReport;
using Network;
using System.IO;

namespace BTS.CurrentView.QuavilorReport
{
    public partial class LgWholePrtWnd : Form
    {
        #region 属性
        /// <summary>
        /// Kept only to pass to UserLogin.CheckPwd when a save needs a password; the Client
        /// property exposes the same object.
        /// </summary>
        private Network.Client _client = null;
        private Common.SysConfigParam _sysConfig = null;

        /// <summary>
        /// Passed to LoadAtlPrt and appended to the per-device file name. If left empty, the
        /// per-device name is the same as the shared BramedorProtectFiles.xml.
        /// </summary>
        private string _devID = string.Empty;
        /// <summary>
        /// 设备ID
        /// </summary>
        public string DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }
        /// <summary>
        /// Copied into checkBoxApplyAll on Load. It is written back at the end of SaveProtectFiles,
        /// but only when the input read and the password check both pass.
        /// </summary>
        private bool _applyToAllDev = true;
        /// <summary>
        /// 是否应用到所有设备
        /// </summary>
        public bool ApplyToAllDev
        {
            get { return _applyToAllDev; }
            set { _applyToAllDev = value; }
        }
        /// <summary>
        /// When true, SaveProtectFiles asks for the PrtSet password before writing and stops if the
        /// check fails.
        /// </summary>
        private bool _pwdWhenSave = true;
        /// <summary>
        /// 保存时，需要输入密码
        /// </summary>
        public bool PwdWhenSave
        {
            get { return _pwdWhenSave; }
            set { _pwdWhenSave = value; }
        }
        /// <summary>
        /// 客户端
        /// </summary>
        public Network.Client Client
        {
            get { return _client; }
        }
        #endregion
        public LgWholePrtWnd(Network.Client client, Common.SysConfigParam sysConfig)
        {
            // InitializeComponent must run first, because RefreshLanguage writes into the controls
            // it creates.
            InitializeComponent();
            this._client = client;
            this._sysConfig = sysConfig;
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// 翻译语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Each field label is a resource text plus the suffix Common.TestSimuIni.GetMap
            // returns for the matching map entry.
            this.Text = Common.Resource.Resource.highPrt;
            this.checkBoxApplyAll.Text = Common.Resource.Resource.applyToAllDev;
            btnSave.Text = Common.Resource.Resource.save;
            btnClose.Text = Common.Resource.Resource.close;
            tabItemWhole.Text = Common.Resource.Resource.wholePrt;

            this.lblDfRecord.Text = Common.Resource.Resource.freeRecord;
            this.lblWholeRecordWhenStop.Text = Common.Resource.Resource.recordWhenStop + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmDepPrt, (int)Common.TestSimuIni.DepPrtCtrl.dpsWholeRecStop);
            this.lblWholeRecordWhenPrt.Text = Common.Resource.Resource.recordWhenPrt + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmDepPrt, (int)Common.TestSimuIni.DepPrtCtrl.dpsWholeRecPrt);
            this.lblWholeRecordWhenPause.Text = Common.Resource.Resource.recordWhenPause + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excWholeRecPause);
            this.lblWholeRecordWhenFinish.Text = Common.Resource.Resource.recordWhenFinish + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excWholeRecFinish);
            // The four interval labels use consecutive map entries starting at
            // excWholeRecInterval, in the order stop, protect, pause, finish. The +1, +2 and +3
            // offsets must keep that order.
            this.lblRecordIntervalWhenStop.Text = Common.Resource.Resource.recordInterval + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excWholeRecInterval);
            this.lblRecordIntervalWhenPrt.Text = Common.Resource.Resource.recordInterval + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excWholeRecInterval + 1);
            this.lblRecordIntervalWhenPause.Text = Common.Resource.Resource.recordInterval + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excWholeRecInterval + 2);
            this.lblRecordIntervalWhenFinish.Text = Common.Resource.Resource.recordInterval + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excWholeRecInterval + 3);
            this.cbWholePrt.Text = Common.Resource.Resource.wholeStopAndPrt + Common.TestSimuIni.GetMap((int)Common.TestSimuIni.TestMap.tmExcep, (int)Common.TestSimuIni.Exception.excStopAndPrt);
        }

        /// <summary>
        /// 初始化 界面
        /// </summary>
        public void Init(bool bEnableEdit = true)
        {
            // Works recursively over panelWhole, so every text box and the check box follow
            // bEnableEdit while the labels are left as they are.
            EnableCtrlValue(this.panelWhole, bEnableEdit);
        }
        /// <summary>
        /// 显示 整柜回校
        /// </summary>
        /// <returns></returns>
        public bool SetWhole(Common.AtlPrtWhole whole, int nCurrRange)
        {
            try
            {
                // Clearing first resets cbWholePrt and all eight boxes, so no value from an
                // earlier call remains.
                ClearCtrlValue(this.panelWhole);

                // Each stored value is converted to display units with nCurrRange; a blank value
                // gives an empty box.
                SetText(whole.recordWhenStop, this.txtWholeRecordWhenStop, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.recordWhenPrt, this.txtWholeRecordWhenPrt, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.recordWhenPause, this.txtWholeRecordWhenPause, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.recordWhenFinish, this.txtWholeRecordWhenFinish, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.RecordIntervalWhenStop, this.txtRecordIntervalWhenStop, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.RecordIntervalWhenPrt, this.txtRecordIntervalWhenPrt, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.RecordIntervalWhenPause, this.txtRecordIntervalWhenPause, Common.Unit.UnitIndex.U_TIME, nCurrRange);
                SetText(whole.RecordIntervalWhenFinish, this.txtRecordIntervalWhenFinish, Common.Unit.UnitIndex.U_TIME, nCurrRange);
              
                // Only the exact string "1" checks the box; any other value, null included, leaves
                // it unchecked.
                if (whole.WholeStopAndPrt == "1")
                {
                    this.cbWholePrt.Checked = true ;
                }
                else
                {
                    this.cbWholePrt.Checked = false ;
                }
            }
            catch (System.Exception ex)
            {
                // Any conversion exception is logged and shown under the highPrt title, and the
                // method returns false. Boxes already filled stay filled.
                Common.LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}", Common.Resource.Resource.highPrt, ex.Message),
                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取 整柜回校
        /// </summary>
        /// <returns></returns>
        public bool GetWhole(Common.AtlPrtWhole whole)
        {
            
            try
            {
                // A blank box leaves the matching field of whole unchanged instead of overwriting
                // it. Each non-blank entry is converted back to base time units.
                if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenStop.Text))
                {
                    whole.recordWhenStop = Common.SystemUnit.ToBaseValueStr(this.txtWholeRecordWhenStop.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenPrt.Text))
                {
                    whole.recordWhenPrt = Common.SystemUnit.ToBaseValueStr(this.txtWholeRecordWhenPrt.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenPause.Text))
                {
                    whole.recordWhenPause = Common.SystemUnit.ToBaseValueStr(this.txtWholeRecordWhenPause.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtWholeRecordWhenFinish.Text))
                {
                    whole.recordWhenFinish = Common.SystemUnit.ToBaseValueStr(this.txtWholeRecordWhenFinish.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenStop.Text))
                {
                    whole.RecordIntervalWhenStop = Common.SystemUnit.ToBaseValueStr(this.txtRecordIntervalWhenStop.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenPrt.Text))
                {
                    whole.RecordIntervalWhenPrt = Common.SystemUnit.ToBaseValueStr(this.txtRecordIntervalWhenPrt.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenPause.Text))
                {
                    whole.RecordIntervalWhenPause = Common.SystemUnit.ToBaseValueStr(this.txtRecordIntervalWhenPause.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                if (!string.IsNullOrWhiteSpace(this.txtRecordIntervalWhenFinish.Text))
                {
                    whole.RecordIntervalWhenFinish = Common.SystemUnit.ToBaseValueStr(this.txtRecordIntervalWhenFinish.Text,
                        Common.Unit.UnitIndex.U_TIME);
                }
                // An unchecked box writes nothing, so WholeStopAndPrt keeps the value whole
                // already had.
                if (this.cbWholePrt.Checked)
                {
                    whole.WholeStopAndPrt = "1";
                }

            }
            catch (System.Exception ex)
            {
                // A conversion failure is logged and shown, and the method returns false. Fields
                // converted before the failure stay assigned in whole.
                Common.LogFile.LogErr(ex.ToString());
                System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}", Common.Resource.Resource.highPrt, ex.Message),
                    Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void LgWholePrtWnd_Load(object sender, EventArgs e)
        {
            // This must run before LoadPrt, which passes the check box state to LoadAtlPrt to
            // choose the shared file or the device file.
            this.checkBoxApplyAll.Checked = this._applyToAllDev;
            LoadPrt();
        }
        /// <summary>
        /// Only atlPrt.Atl.Whole is shown; the sncPrt output is not used here. After a successful
        /// load the window title is replaced by the loaded file name.
        /// </summary>
        private void LoadPrt()
        {
            Common.StepAtlPrt atlPrt;
            Common.StepAtlPrt sncPrt;
            string szFileName;
            if (Common.XmlProtect.LoadAtlPrt(checkBoxApplyAll.Checked,
                _devID, out atlPrt, out sncPrt, out szFileName))
            {
                // A current range of 2000 is passed to the display conversion of every value.
                if (!SetWhole(atlPrt.Atl.Whole, 2000))
                {
                    Common.LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
                    return;
                }

                this.Text = szFileName;
            }
            else
            {
                // szFileName is an out value of LoadAtlPrt, so the log names whatever path it
                // reported.
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource1.loadFileFailed, szFileName));
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveProtectFiles();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 保存
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <returns></returns>
        public bool SaveProtectFiles(bool bRetestPrt = false)
        {
            // DirectoryInfo.Create does nothing when the folder already exists, so every save can
            // call it.
            string szDir = Common.BTS.ConfigDir() + @"\AdvancedProtect";
            DirectoryInfo dir = new DirectoryInfo(szDir);
            dir.Create();
            string szFileName = string.Empty;
            string szPrefix = "BramedorProtectFiles";
            // The checked box writes the shared file BramedorProtectFiles.xml. Otherwise the device
            // ID is appended, so ID "3" gives BramedorProtectFiles3.xml.
            if (this.checkBoxApplyAll.Checked)
            {
                szFileName = szDir + @"\" + szPrefix + ".xml";
            }
            else
            {
                szFileName = szDir + @"\" + szPrefix + _devID + ".xml";
            }

            // Both objects are new: only Atl.Whole is filled from the form, and sncPrt is written
            // in its freshly constructed state.
            Common.StepAtlPrt atlPrt = new Common.StepAtlPrt();
            Common.StepAtlPrt sncPrt = new Common.StepAtlPrt();
            // Input is read before the password prompt, so a bad entry fails before the user is
            // asked to log in.
            if (!GetWhole(atlPrt.Atl.Whole))
            {
                return false;
            }

            if (PwdWhenSave)
            {
                if (!UserLogin.CheckPwd(this._client, this._sysConfig,
                    UserLogin.type.CheckPwd,
                    Common.UserManager.type.PrtSet))
                {
                    return false;
                }
            }

            // The user sees the save result in a message box. The method's return value reflects
            // only that input reading and the password check passed.
            if (!new Common.XmlProtect().SaveFile(szFileName, atlPrt, sncPrt))
            {
                MessageBox.Show(Common.Resource.Resource.saveFailed);
            }
            else
            {
                MessageBox.Show(Common.Resource.Resource.saveSuccess);
            }

            // Keeps the chosen scope so ApplyToAllDev reports it after the form closes.
            _applyToAllDev = this.checkBoxApplyAll.Checked;
            return true;
        }
        /// <summary>
        /// 清空输入控件的值
        /// </summary>
        public void ClearCtrlValue(Control parContainer)
        {
            try
            {
                // A null container, or one with no children, returns at once; this also ends the
                // recursion at leaf controls.
                if (parContainer == null)
                {
                    return;
                }
                if (parContainer.Controls == null || parContainer.Controls.Count == 0)
                {
                    return;
                }

                // 递归清空子控件
                foreach (Control ctrl in parContainer.Controls)
                {
                    // The branch order decides the outcome. Labels and grids are skipped, text
                    // boxes (LimitTextBox included) are cleared, and check boxes are unchecked.
                    // Any other control, such as a Panel or GroupPanel, is recursed into.
                    if (ctrl is System.Windows.Forms.Label
                        || ctrl is DevComponents.DotNetBar.LabelX)
                    {
                    }
                    else if (ctrl is System.Windows.Forms.DataGridView)
                    {
                    }
                    else if (ctrl is System.Windows.Forms.TextBox)
                    {
                        ctrl.Text = string.Empty;
                    }
                    else if (ctrl is System.Windows.Forms.RichTextBox)
                    {
                        ctrl.Text = string.Empty;
                    }
                    else if (ctrl is System.Windows.Forms.CheckBox)
                    {
                        ((CheckBox)ctrl).Checked = false;
                    }
                    else if (ctrl is DevComponents.DotNetBar.Controls.CheckBoxX)
                    {
                        ((DevComponents.DotNetBar.Controls.CheckBoxX)ctrl).Checked = false;
                    }
                    else
                    {
                        ClearCtrlValue(ctrl);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are only logged, so clearing stops part way without telling the
                // caller.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 启用/禁用 容器控件 下的所有控件
        /// </summary>
        public void EnableCtrlValue(Control parContainer, bool bEnable)
        {
            try
            {
                if (parContainer == null)
                {
                    return;
                }
                if (parContainer.Controls == null || parContainer.Controls.Count == 0)
                {
                    return;
                }

                // 递归禁用子控件
                foreach (Control ctrl in parContainer.Controls)
                {
                    // Labels are never touched. A control that has children is recursed into and
                    // keeps its own Enabled state, so containers stay enabled while their leaf
                    // controls change.
                    if (ctrl is System.Windows.Forms.Label
                        || ctrl is DevComponents.DotNetBar.LabelX)
                    {
                    }
                    else if (ctrl.Controls != null && ctrl.Controls.Count > 0)
                    {
                        // This test comes before the grid test, so a grid that has child controls
                        // is recursed into rather than set read-only.
                        EnableCtrlValue(ctrl, bEnable);
                    }
                    else if (ctrl is System.Windows.Forms.DataGridView)
                    {
                        System.Windows.Forms.DataGridView dgv = ctrl as System.Windows.Forms.DataGridView;
                        if (dgv != null)
                        {
                            // 有个DataGridView不能禁用
                            dgv.ReadOnly = !bEnable;
                        }
                    }
                    else
                    {
                        // Leaf inputs such as the LimitTextBox fields and cbWholePrt get Enabled
                        // set directly.
                        ctrl.Enabled = bEnable;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure is logged and swallowed, so controls after the failing one keep their
                // previous state.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region SetText 小助手
        private void SetText(string strValue, TextBox txt, Common.Unit.UnitIndex u, int nCurrRange)
        {
            // IsNullOrWhiteSpace treats null, empty and spaces alike, so each of these gives an
            // empty box instead of a conversion attempt.
            if (!string.IsNullOrWhiteSpace(strValue))
            {
                txt.Text = Common.SystemUnit.ToDisplayValueStr(strValue,
                    u,
                     nCurrRange);
            }
            else
            {
                txt.Text = "";
            }
        }
        #endregion
    }
    
  
}
