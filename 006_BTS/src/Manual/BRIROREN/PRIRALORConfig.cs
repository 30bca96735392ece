/*
 * A settings window for data upload: on Load it copies the public config into its check boxes and
 * text boxes. On OK it checks the two numeric intervals and the four interface fields, copies the
 * controls back into config, writes the same values to BRIROREN.ini, hands config to
 * NewConfigValueMsgDelegate and minimizes itself. The caller must set config before the form
 * loads, because SetConfig reads it then. Every close that raises FormClosing is refused, so the
 * instance and its state stay alive between uses.
 */
using Common.Resource;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.Manual.BRIROREN
{
    public partial class PRIRALORConfig : Form
    {
        /// <summary>
        /// Used in both directions: read into the controls on Load, overwritten from them on each
        /// accepted OK, then passed to NewConfigValueMsgDelegate.
        /// </summary>
        public MainFrame.Config config;
        public delegate void NewConfigValueMsg(MainFrame.Config _congif);
        /// <summary>
        /// Called after config has been filled and saved; if nothing is assigned, the
        /// null-conditional call skips it and OK still saves and minimizes.
        /// </summary>
        public NewConfigValueMsg NewConfigValueMsgDelegate;
        public PRIRALORConfig()
        {
            // InitializeComponent must run first, because RefreshLanguage writes to the controls
            // it creates.
            this.InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            this.RefreshLanguage();
        }

        /// <summary>
        /// 根据资源文件变更显示语言
        /// </summary>
        public void RefreshLanguage()
        {
            // Replaces the designer's literal texts with resource strings for the current
            // language; lblms, lblmin and the "..." button keep their designer text.
            this.Text = Common.Resource.Resource.argConf;
            this.lblUser.Text = Resource.user;
            this.lblPostBarCode.Text = Resource.PostCode;
            this.lblComputerNum.Text = Resource.ComputerNumber;
            this.btnOK.Text = Resource.ok;

            this.lblTime.Text = Resource.paraUploadTime;
            this.lblTimeInterval.Text = Resource.testDataUploadInterval;
            this.ckLog.Text = Resource.printUploadPara;
            this.ckTestID.Text = Resource.uploadDataNeedNum;
            this.ckUpData.Text = Resource.needUploadPara;

            this.lblStart.Text = Resource.enableTestInterface;
            this.lblTestData.Text = Resource.testDataUploadInterface;
            this.lblDevStatus.Text = Resource.devStatusUploadInterface;
            this.lblCapEng.Text = Resource.capEngUploadInterface;
            this.ckErrTip.Text = Resource.uploadErrMsg;
            this.lblBackUpPath.Text = Resource.backupPath;
        }

        private void btnOK_Click_1(object sender, EventArgs e)
        {
            // Checking comes first so that a rejected entry leaves both config and the ini file
            // unchanged; CheckApp has already shown its error message.
            if (!CheckApp())
            {
                return;
            }
            GetConfig();
            NewConfigValueMsgDelegate?.Invoke(this.config);
            // Minimizing is how the window leaves view, since the FormClosing handler cancels
            // every close.
            this.WindowState = FormWindowState.Minimized;
        }

        private void GetConfig()
        {
            
            // Each check box becomes 1 or 0 in config, the reverse of the mapping in SetConfig.
            if (ckUpData.Checked)
            {
                this.config.nUpLoad = 1;
            }
            else
            {
                this.config.nUpLoad = 0;
            }

            if (ckLog.Checked)
            {
                this.config.nLog = 1;
            }
            else
            {
                this.config.nLog = 0;
            }

            if (ckTestID.Checked)
            {
                this.config.nTestID = 1;
            }
            else
            {
                this.config.nTestID = 0;
            }

            if (ckErrTip.Checked)
            {
                this.config.nErrTip = 1;
            }
            else
            {
                this.config.nErrTip = 0;
            }

            int iTemp = 0;
            // TryParse sets iTemp to 0 when parsing fails. CheckApp rejects text that is not a
            // whole number, so both intervals parse here.
            int.TryParse(this.txtTime.Text, out iTemp);
            this.config.nTime = iTemp;

            int.TryParse(this.txtTimeInterval.Text, out iTemp);
            this.config.nUpDataTime = iTemp;

            // Text is copied as typed, without trimming; only the four interface fields were
            // checked for content, so User, PostBarCode, ComputerNum and strBackPath may be empty.
            this.config.strUlr = this.txtStart.Text;
            this.config.strTestData = this.txtTestData.Text;
            this.config.strChlStatus = this.txtDevStatus.Text;
            this.config.strProject = this.txtCapEng.Text;
            this.config.User = this.txtUser.Text;
            this.config.PostBarCode = this.txtPostBarCode.Text;
            this.config.ComputerNum = this.txtComputerNum.Text;
            this.config.strBackPath = this.txtBackPath.Text;

            // SaveConfif reads the controls, not config, so the ini file and config agree only
            // because both are filled from the same controls in this one call.
            this.SaveConfif();
        }

        private void SetConfig()
        {
            // Only the value 1 checks a box; any other value, say 2, leaves it unchecked, and the
            // next OK then stores 0.
            if (config.nUpLoad == 1)
            {
                ckUpData.Checked = true;
            }
            else
            {
                ckUpData.Checked = false;
            }

            if (config.nLog == 1)
            {
                ckLog.Checked = true;
            }
            else
            {
                ckLog.Checked = false;
            }

            if (config.nTestID == 1)
            {
                ckTestID.Checked = true;
            }
            else
            {
                ckTestID.Checked = false;
            }

            if (config.nErrTip == 1)
            {
                ckErrTip.Checked = true;
            }
            else
            {
                ckErrTip.Checked = false;
            }

            this.txtTime.Text = this.config.nTime.ToString();
            this.txtTimeInterval.Text = this.config.nUpDataTime.ToString();
            this.txtStart.Text = this.config.strUlr;
            this.txtTestData.Text = this.config.strTestData;
            this.txtDevStatus.Text = this.config.strChlStatus;
            this.txtCapEng.Text = this.config.strProject;
            this.txtUser.Text = this.config.User;
            this.txtPostBarCode.Text = this.config.PostBarCode;
            this.txtComputerNum.Text = this.config.ComputerNum;
            this.txtBackPath.Text = this.config.strBackPath.ToString();
        }
        /// <summary>
        /// Checks run in field order and stop at the first failure, which shows one error box and
        /// returns false. Whitespace-only text counts as empty. int.TryParse accepts a sign and
        /// surrounding spaces, so "-5" or " 50 " pass while "12a" or "1.5" fail; no range is
        /// enforced, so 0 passes too.
        /// </summary>
        private bool CheckApp()
        {
            int iParsed;
            // iParsed is not used further; GetConfig parses the same text again.
            if (string.IsNullOrWhiteSpace(this.txtTime.Text) || !int.TryParse(this.txtTime.Text, out iParsed))
            {
                //参数上抛时间间隔为空
                MessageBox.Show(Common.Resource.Resource.paraUploadIntervalNull,
                                Common.Resource.Resource.error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtTimeInterval.Text) || !int.TryParse(this.txtTimeInterval.Text, out iParsed))
            {
                //测试数据上传时间间隔为空
                MessageBox.Show(Common.Resource.Resource.testDataUploadIntervalNull,
                                Common.Resource.Resource.error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtStart.Text))
            {
                //启动测试接口为空
                MessageBox.Show(Common.Resource.Resource.startTestInterfaceNull,
                                Common.Resource.Resource.error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtTestData.Text))
            {

                //测试数据上传接口为空
                MessageBox.Show(Common.Resource.Resource.testDataUploadInterfaceNull,
                                Common.Resource.Resource.error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtDevStatus.Text))
            {
                //设备状态上传接口为空
                MessageBox.Show(Common.Resource.Resource.devStatusUploadInterfaceNull,
                                Common.Resource.Resource.error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtCapEng.Text))
            {

                //容量能量上传接口为空
                MessageBox.Show(Common.Resource.Resource.capEngUploadInterfaceNull,
                                Common.Resource.Resource.error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void PRIRALORConfig_Load(object sender, EventArgs e)
        {
            this.SetConfig();
        }

        private void PRIRALORConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
           // Refusing the close keeps the form undisposed, so its controls and config are still
           // there the next time it is shown.
           e.Cancel = true;
        }
        private void SaveConfif()
        {
            // Every key is in section "BTS" of BRIROREN.ini. The "(ms)" and "(min)" in the key names
            // match the units shown beside txtTime and txtTimeInterval.
            string path = Common.BTS.ConfigDir() + "\\BRIROREN.ini";

            // Check boxes are stored as "1" or "0", the same encoding GetConfig puts into config.
            Common.IniFile.Write(path, "BTS", "DataUpload", this.ckUpData.Checked ? "1" : "0");
            Common.IniFile.Write(path, "BTS", "Log", this.ckLog.Checked ? "1" : "0");
            Common.IniFile.Write(path, "BTS", "StartAndTestID", this.ckTestID.Checked ? "1" : "0");
            // The interval texts are written as typed, so " 50 " reaches the file with its spaces
            // while config.nTime holds 50.
            Common.IniFile.Write(path, "BTS", "SendTime(ms)", this.txtTime.Text);
            Common.IniFile.Write(path, "BTS", "SendDataTime(min)", this.txtTimeInterval.Text);

            Common.IniFile.Write(path, "BTS", "Ulr", this.txtStart.Text);
            Common.IniFile.Write(path, "BTS", "TestData", this.txtTestData.Text);
            Common.IniFile.Write(path, "BTS", "ChlStatus", this.txtDevStatus.Text);
            Common.IniFile.Write(path, "BTS", "Project", this.txtCapEng.Text);
            Common.IniFile.Write(path, "BTS", "User", this.txtUser.Text);
            Common.IniFile.Write(path, "BTS", "PostBarCode", this.txtPostBarCode.Text);
            Common.IniFile.Write(path, "BTS", "ComputerNum", this.txtComputerNum.Text);

            Common.IniFile.Write(path, "BTS", "ErrTip", this.ckErrTip.Checked ? "1" : "0");
            Common.IniFile.Write(path, "BTS", "BackPath", this.txtBackPath.Text);
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            // IsFolderPicker makes the dialog choose a folder, and its path comes back in
            // FileName; Cancel leaves txtBackPath as it was.
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                this.txtBackPath.Text = dialog.FileName;
            }
        }
    }
}
