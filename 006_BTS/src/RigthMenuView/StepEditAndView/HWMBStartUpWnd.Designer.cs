using Common.Resource;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BTS.RigthMenuView.StepEditAndView
{
    public class HWMBStartUpWnd : Form
    {
        #region Common.Resource.Resource_Search
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        public Network.Client Client
        {
            get { return _client; }
            set { _client = value; }
        }

        public NodeEx Node
        {
            get { return _node; }
            set { _node = value; }
        }
        #endregion

        List<SortingContent> _listSortingContent = new List<SortingContent>();
        List<BarCodeContent> _listBarCodeContent = new List<BarCodeContent>();
        private Thread _thread;
        public List<Common.Channel> listChl;
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        private Network.Client _client;
        private NodeEx _node;

        private string _formationName="";//电池组名称

        public AutoLine.AutoLineSysConfig config;//CTE配置文件，包含了一些login信息
        public string configFileNameCTE = "CTE";//CTE
        public string configFileNameJALDELIN = "JALDELIN";//JALDELIN

        public HWMBStartUpWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.MBStartUp;
            btnMBStartUp.Text = Common.Resource.Resource.MBStartUp;
            lblEmployeeNumber.Text = Common.Resource.Resource.userCode + ":";
            lblpassword.Text = Common.Resource.Resource.pwd + ":";
            lbldeviceCode.Text = Common.Resource.Resource.deviceCode + ":";


            colNumber.HeaderText = Common.Resource.Resource.index;
            colComputerName.HeaderText = Common.Resource.Resource.ComputerNumber;
            colDeviceNum.HeaderText = Common.Resource.Resource.devID;
            colUnit.HeaderText = Common.Resource.Resource.unitID;
            colChl.HeaderText = Common.Resource.Resource.chlID;
            colChlCode.HeaderText = Common.Resource.Resource.batteryBarcode;
            colStepFileName.HeaderText = Common.Resource.Resource.stepFileName;
            colStepFileDir.HeaderText =Common.Resource.Resource.stepFileDir;
            colSortFileName.HeaderText = Common.Resource.Resource.SortingFileName;
            colSortFileDir.HeaderText = Common.Resource.Resource.SortingFileDir;

            this.checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
            this.grpSortingConditions.Text = Common.Resource.Resource.startInfo;
            this.grpRegisterCTE.Text = Common.Resource.Resource.loginInfo;
            this.grpStepAndSortJALDELIN.Text = Common.Resource.Resource.stepAndSortingInfo;
            this.lblSortFileName.Text = Common.Resource.Resource.SortingFileName + ":";
            this.lblSortDir.Text = Common.Resource.Resource.SortingFileDir + ":";
            this.lblStepDir.Text = Common.Resource.Resource.stepFileDir + ":";
            this.lblStepName.Text = Common.Resource.Resource.stepFileName + ":";
        }

        /**********************************初始化界面****************************************/
        /// <summary>
        /// 界面加载所需设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MBStartUpWnd_Load(object sender, EventArgs e)
        {
            SetConfig();

            if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
            {
                //从ftp获取初始文件
                if (!CTEgetStepDir())
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource.fromFtpGetStepFailure), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Common.LogFile.LogHit(string.Format("从FTP获取工步文件失败！"));
                    return;
                }
                if (!CTEgetSortDir())
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource.fromFtpGetStepFailure), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Common.LogFile.LogHit(string.Format("从FTP获取分选文件失败！"));
                    return;
                }
            }
            else if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.JALDELIN)
            {
                if (!JALDELINVerifyAPI())
                {
                    Common.LogFile.LogHit(string.Format("进站验证API数据上抛失败"));
                    return;
                }
            }
        }

        /// <summary>
        /// 显示发送进度条
        /// </summary>
        private void ShowSendStepProgress(bool bProgressTextVisible)
        {
            ProgressSelect2.Visible = true;
            if (bProgressTextVisible)
            {
                ProgressSelect2.Value = 0;
                ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Donut;
            }
            else
            {
                ProgressSelect2.IsRunning = true;
                ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            }
            ProgressSelect2.ProgressTextVisible = bProgressTextVisible;
        }

        /// <summary>
        /// 隐藏进度条
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect2.Visible = false;
            ProgressSelect2.IsRunning = false;
            this.Refresh();
        }

        /// <summary>
        /// 显示密码按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxShowPwd.Checked)
            {
                this.txtpassword.PasswordChar = '\0';
            }
            else
            {
                this.txtpassword.PasswordChar = '*';
            }
        }

        public static bool Delay(int delayTime)
        {

            DateTime now = DateTime.Now;


            int s;
            do
            {

                TimeSpan spand = DateTime.Now - now;
                s = spand.Seconds;
                Application.DoEvents();
            }
            while (s < delayTime);
            return true;
        }
        /*********************************启动按钮操作 ****************************************************/

        private void btnMBStartUp_Click(object sender, EventArgs e)
        {
            try
            {
                GetConfig();
                //先进站验证，再启动
                


                if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
                {
                    if (!startJudge())
                    {
                        return;
                    }
                    if (!config.IsFTPcnn)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource.ftpUnconn), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);              
                        return;
                    }
                    if (!CTEUploadGroupTestValue())
                    {
                        Common.LogFile.LogHit(string.Format("产品工序检查数据上抛失败"));
                        return;
                    }
                }

                if (_listBarCodeContent.Count < 1)
                {
                    //电池条码不能为空
                    MessageBox.Show(Common.Resource.Resource.barcode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!JudgeBarcodeOK())
                {
                    return;
                }

                ShowSendStepProgress(false);
                Thread.Sleep(200);
                InitMBstart_thread();//启动线程


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Common.LogFile.LogErr("MB btnMBStartUp_Click Exception:" + ex.ToString());
            }
        }
        void InitMBstart_thread()
        {
            try
            {
                if (this._thread == null || !this._thread.IsAlive)
                {
                    this._thread = new Thread(new ThreadStart(test_thread));
                    this._thread.IsBackground = true;
                    this._thread.Start();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("InitMBstart_thread: {0}", ex.ToString()));
            }

        }
        void test_thread()
        {
            try
            {

                for (int i = 0; i < listChl.Count; i++)
                {
                    Common.Channel chl = listChl[i];
                    chl.chlNG = false;
                    if (string.IsNullOrWhiteSpace(chl.Barcode)) continue;
                    if (!chl.IsOnline) continue;
                    if (!chl.IsAuxOnline) continue;
                    if (!Common.WorkType.AllowStart(chl.WorkTypee)) continue;
                    var  data1 = from c 
                                 in _listBarCodeContent where Convert.ToInt32(c.DevNumbel) == Convert.ToInt32(chl.DevID) 
                                 && Convert.ToInt32(c.Unit) == Convert.ToInt32(chl.UnitID) && Convert.ToInt32(c.chl) == Convert.ToInt32(chl.ChlID) 
                                 && c.ChannelValidity && !string.IsNullOrWhiteSpace(c.Barcode) 
                                 select c;
                    List<Common.BarcodeDefine> _listactual1 = new List<Common.BarcodeDefine>();
                    if (data1.Count() > 0)
                    {
                        Common.BarcodeDefine barcode = new Common.BarcodeDefine();
                        barcode.Barcode = data1.ToList()[0].Barcode;
                        barcode.DevID = chl.DevID;
                        barcode.DevType = (byte)chl.DevType;
                        barcode.UnitID = chl.UnitID;
                        barcode.ChlID = chl.ChlID;
                        _listactual1.Add(barcode);
                    }

                    int de = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                    Common.Step outstep = null;
                    if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
                    {
                        //从ftp获取
                        string deFormationName = GetFormationName(de);
                        _formationName = deFormationName;

                        string Ftpdir = config.FTPserverIP + "/" + dataGridViewMBStartMessage.Rows[i].Cells["colStepFileDir"].Value.ToString();//ftp ip+文件夹有的时候有相对路径有的也带绝对路径
                        string filename = dataGridViewMBStartMessage.Rows[i].Cells["colStepFileName"].Value.ToString();//step 文件名
                        string _local_moudle_dir = _sysConfig.sysSet.DefaultFormPath + deFormationName;//创建目录
                        System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(_local_moudle_dir);
                        info.Create();
                        string StepPath = _local_moudle_dir + "\\" + filename;
                        //下一层的ftp路径，工步文件名，ftp用户名，密码
                        Common.FtpHelper.DownloadFile(Ftpdir, StepPath, config.FTPUserName, config.FTPPwd);//下载到本地指定目录，电脑+格式时间

                        outstep = GetStepInFolder(StepPath, chl);//将下载的文件取出来

                        string Ftpdir_sort = config.FTPserverIP + "/" + dataGridViewMBStartMessage.Rows[i].Cells["colSortFileDir"].Value.ToString();//ftp ip+文件夹有的时候有相对路径有的也带绝对路径
                        string filename_sort = dataGridViewMBStartMessage.Rows[i].Cells["colSortFileName"].Value.ToString();//分选文件名
                        string SortPath = _local_moudle_dir + "\\" + filename_sort;
                        //下一层的ftp路径，分选文件名，ftp用户名，密码
                        Common.FtpHelper.DownloadFile(Ftpdir_sort, SortPath, config.FTPUserName, config.FTPPwd);//下载到本地指定目录，电脑+格式时间
                    }
                    else if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.JALDELIN)
                    {
                        string deFormationName = GetFormationName(de);
                        _formationName = deFormationName;
                        System.IO.DirectoryInfo _dir = new System.IO.DirectoryInfo(_sysConfig.sysSet.DefaultFormPath + deFormationName);//创建目录
                        _dir.Create();

                        string filePath = dataGridViewMBStartMessage.Rows[i].Cells["colStepFileDir"].Value.ToString() + "/" + dataGridViewMBStartMessage.Rows[i].Cells["colStepFileName"].Value.ToString();
                        Common.LogFile.LogHit(string.Format("工步文件路径为: {0}", filePath));
                        outstep = GetStepInFolder(filePath, chl);
                    }
                    
                    if (outstep == null)
                    {
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => HideProgress());
                        return;
                    }
                    Common.Device device = _client.LookForDev((Common.DevType.type)chl.DevType, chl.DevID);
                    //阿拉丁ZWJ判断

                    outstep.CheckZwjVer(device);
                    if (outstep.ListCheckErr.Count > 0)
                    {
                        string strlog = outstep.GetCheckZwjVerStr(outstep.ListCheckErr);

                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => HideProgress());
                        MessageBox.Show(strlog, Common.Resource.Resource.error);//转文件日志对应错误     
                        return;
                    }
                    if (!SendStartStep(outstep, _listactual1))
                    {
                        Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => HideProgress());
                        return;
                    }
                    Delay(2);//不加延时快速发送可能会导致协议栈断线
                }
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => HideProgress());
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => this.Close());

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                Common.FunctionalFormula.CrossThreadAccess.ControlInvoke(this, () => HideProgress());
                MessageBox.Show(ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 发送工步
        /// </summary>
        /// <param name="stepData"></param>
        /// <param name="listBarcode"></param>
        /// <returns></returns>
        private bool SendStartStep(Common.Step stepData, List<Common.BarcodeDefine> listBarcode)
        {
            if (_client == null || !_client.Connected)
            {
                MessageBox.Show(Common.Resource.Resource.StartupTestFailedServerOffline, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                //Resource.error 启动测试失败，服务器已经离线
                return false;
            }
            // 查找仿真文件
            string Err = Common.SimFile.LoadSimFile(stepData);
            if (!string.IsNullOrWhiteSpace(Err))
            {
                MessageBox.Show(Err, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }

            if (!Common.XmlStep.SaveStepFile(_sysConfig.sysSet.DefaultFormPath + _formationName + "\\" + stepData.StepFileName, stepData, MainFrame.Title))
            {
                Common.LogFile.LogErr(Common.Resource.Resource.MBStartBackUPError);
            }
            var data = from table in listBarcode group table by table.DevUid into newtable select newtable;

            foreach (var item in data)
            {
                stepData.GlobalPrt = Common.SysGlobalPrt.Load();
                List<Common.BarcodeDefine> outputdata = item.ToList();
                _client.SendStartStep((Common.DevType.type)outputdata[0].DevType, outputdata[0].DevID, stepData, outputdata, _sysConfig, null, null, _sysConfig.sysSet.IsBusIndexMap);
                Common.LogAction.WriteLine(Common.LogAction.LogType.StepStart, _client.UserInfo.UserStr, " ", outputdata);
            }
            return true;
        }

        /// <summary>
        /// 判断条码是否有效
        /// </summary>
        /// <returns></returns>
        private bool JudgeBarcodeOK()
        {
            try
            {
                bool bl = false;
                foreach (BarCodeContent item in _listBarCodeContent)
                {
                    if (item.ChannelValidity)
                    {
                        bl = true;
                    }
                }
                if (!bl)
                {
                    MessageBox.Show(Common.Resource.Resource.NoBarEffective, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.LogFile.LogErr(Common.Resource.Resource.CheckBarcodeEffectivenessException + ":" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 启动判断函数
        /// </summary>
        /// <returns></returns>
        private bool startJudge()
        {
            if (string.IsNullOrWhiteSpace(this.txtEmployeeNumber.Text))
            {
                MessageBox.Show(Common.Resource.Resource.EmployeeNumber + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtpassword.Text))
            {
                MessageBox.Show(Common.Resource.Resource.pwd + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtdevicecode.Text))
            {
                MessageBox.Show(Common.Resource.Resource.deviceCode + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #region 解析文件
        private Common.Step GetStepInFolder(string strDir, Common.Channel Chl)
        {
            try
            {
                string filePath = string.Empty;
                //遍历搜索到的文件
                if (strDir.Substring(strDir.Length - 4, 4).ToLower() == ".xml")
                {
                    filePath = strDir;
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.FailedGetStepNotExist, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null; // 没有工步文件 ...
                }
                Common.XmlStep xmlStep = new Common.XmlStep();
                Common.Step step = xmlStep.LoadFile(filePath, _sysConfig.sysSet.ByteCodePath);
                if (step == null)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.IFactory1Send25 + ":" + Common.XmlStep.ErrCode, filePath), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                string stepFileName = System.IO.Path.GetFileName(filePath);
                step.TestName = _formationName;
                step.StepFileName = stepFileName;//这里面包含有工步文件
                step.MergeWholePrt(SysConfig.sysSet, false);

                // 并联设置
                step.SetCCCVRange(SysConfig.sysSet, Chl.ListParalRange);
                if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.JALDELIN)
                {
                    Common.BackupParam defBackup = Common.BackupManager.GetDefault().Clone(true);
                    defBackup.BackupTypee = Common.BackupParam.BackupType.Server;
                    defBackup.SvrIP = this._client.SvrIP;
                    string dir = string.Format("{0}\\{1}", config.EXCELExportPath, DateTime.Now.Date.ToString("yyyy_MM_dd"));
                    defBackup.BackupDir = dir;
                    defBackup.FileNameTypee = Common.BackupParam.FileNameType.Custom;

                    defBackup.CustomFileName = string.Format("#{0}_{1}-{2}-{3}-{4}-{5}", Chl.DevID, Chl.ChlID, System.Net.Dns.GetHostName(), System.IO.Path.GetFileNameWithoutExtension(stepFileName), Chl.Barcode, DateTime.Now.ToString("yyyyMMddHHmm"));
                    defBackup.AddTimeWhenRepeat = true;

                    defBackup.BackupTypee = Common.BackupParam.BackupType.AutoGen;
                    defBackup.FileTypee = Common.BackupParam.FileType.txt;
                    step.BackupParam = defBackup;
                }
                return step;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Common.Resource.Resource.GetStepDataException + ":" + ex.Message, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Common.LogFile.LogErr(Common.Resource.Resource.GetStepDataException + ":" + ex.ToString());
                return null;
            }

        }



        /// <summary>
        /// 获取单个电池组名称
        /// </summary>
        /// <param name="nChl"></param>
        /// <returns></returns>
        public string GetFormationName(int nChl)
        {
            int nIndex = 1;//族批次
            //日期
            string strDate = $"{DateTime.Now.Year - 2000}{ DateTime.Now.Month:00}{DateTime.Now.Day:00}";
            string strName = "";
            string getName = "";
            if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
            {
                getName = ReadIniStr_CTE(string.Format("FormationName{0}", nChl), "");
            }
            else if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.JALDELIN)
            {
                getName = ReadIniStr_JALDELIN(string.Format("FormationName{0}", nChl), "");
            }
            if (!string.IsNullOrWhiteSpace(getName))
            {
                string[] sz = getName.Split('-');
                if (sz.Length >= 3)
                {
                    if (sz[1] == strDate)
                        nIndex = Convert.ToInt32(sz[2]) + 1;
                }
            }
            //获取 电池组名称的方式
            strName = string.Format("{0}{1}-{2}-{3}", Common.ComputerName.GetAtlName(false, false), nChl, strDate, nIndex);

            if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
            {
                WriteIni_CTE(string.Format("FormationName{0}", nChl), strName);//将获取到的名字写到 电池组名称  //批次,根据这个批次
                WriteIni_CTE(string.Format("LastStartTime{0}", nChl), DateTime.Now.ToString());
            }
            else if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.JALDELIN)
            {
                WriteIni_JALDELIN(string.Format("FormationName{0}", nChl), strName);//将获取到的名字写到 电池组名称  //批次,根据这个批次
                WriteIni_JALDELIN(string.Format("LastStartTime{0}", nChl), DateTime.Now.ToString());
            }
            return strName;
        }
        #endregion

        private void ShowStepFileDir()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewMBStartMessage.Rows)
                {
                    row.Cells["colStepFileName"].Value = this.ReadIniStr_JALDELIN("stepFileName" + row.Index.ToString(), "");
                    row.Cells["colStepFileDir"].Value = this.ReadIniStr_JALDELIN("stepFileDir" + row.Index.ToString(), "");
                    row.Cells["colSortFileName"].Value = this.ReadIniStr_JALDELIN("sortFileName" + row.Index.ToString(), "");
                    row.Cells["colSortFileDir"].Value = this.ReadIniStr_JALDELIN("sortFileDir" + row.Index.ToString(), "");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void WritestepFileDir()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewMBStartMessage.Rows)
                {
                    this.WriteIni_JALDELIN("stepFileName" + row.Index.ToString(), row.Cells["colStepFileName"].Value.ToString());
                    this.WriteIni_JALDELIN("stepFileDir" + row.Index.ToString(), row.Cells["colStepFileDir"].Value.ToString());
                    this.WriteIni_JALDELIN("sortFileName" + row.Index.ToString(), row.Cells["colSortFileName"].Value.ToString());
                    this.WriteIni_JALDELIN("sortFileDir" + row.Index.ToString(), row.Cells["colSortFileDir"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void SetConfig()
        {
            if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
            {
                grpRegisterCTE.Visible = true;
                grpStepAndSortJALDELIN.Visible = false;
                //显示ini中的配置
                txtEmployeeNumber.Text = config.userCode;
                txtpassword.Text = config.password;
                txtdevicecode.Text = config.deviceCode;
            }
            
            //显示
            foreach (Common.Channel item in this.listChl)
            {
                this.dataGridViewMBStartMessage.Rows.Add(item.ChlID ,System.Net.Dns.GetHostName(), item.DevID, item.UnitID, item.ChlID);
            }

            //切换表头和中间文字居中对齐
            dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn dataGridViewColumn in dataGridViewMBStartMessage.Columns)
            {
                dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        private void GetConfig()
        {
            if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
            {
                config.userCode = this.txtEmployeeNumber.Text;
                config.password = this.txtpassword.Text;
                config.deviceCode = this.txtdevicecode.Text;
                AutoLine.AutoLineSysConfig.SaveConfig(config, configFileNameCTE);
            }
            else if (SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.JALDELIN)
            {
                config.stepfiledirJALDELIN = this.txtStepDirJALDELIN.Text;
                config.stepfilenameJALDELIN = this.txtStepNameJALDELIN.Text;
                config.sortfiledirJALDELIN = this.txtSortDirJALDELIN.Text;
                config.sortfilenameJALDELIN = this.txtSortNameJALDELIN.Text;
                AutoLine.AutoLineSysConfig.SaveConfig(config, configFileNameJALDELIN);
            }
            
        }

        private void MBStartUpWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region Ini CTE
        /// <summary>
        /// 一句话：写入INI文件
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        public void WriteIni_CTE(string strKey, string strValue)
        {
            Common.IniFile.Write(Common.BTS.ConfigDir() + "\\CTE.ini", "BTS", strKey, strValue);
        }
        /// <summary>
        /// 读取INI文件 字符串 相对路径
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strDefault"></param>
        /// <returns></returns>
        public string ReadIniStr_CTE(string strKey, string strDefault)
        {
            return Common.IniFile.Read(Common.BTS.ConfigDir() + "\\CTE.ini", "BTS", strKey, strDefault, 1024);
        }
        #endregion

        #region Ini JALDELIN
        /// <summary>
        /// 一句话：写入INI文件
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strValue"></param>
        public void WriteIni_JALDELIN(string strKey, string strValue)
        {
            Common.IniFile.Write(Common.BTS.ConfigDir() + "\\JALDELIN.ini", "BTS", strKey, strValue);
        }
        /// <summary>
        /// 读取INI文件 字符串 相对路径
        /// </summary>
        /// <param name="strKey"></param>
        /// <param name="strDefault"></param>
        /// <returns></returns>
        public string ReadIniStr_JALDELIN(string strKey, string strDefault)
        {
            return Common.IniFile.Read(Common.BTS.ConfigDir() + "\\JALDELIN.ini", "BTS", strKey, strDefault, 1024);
        }

        #endregion

        #region CTE Specific Method
        /// <summary>
        /// CTE上传进站条码并获取对应的工步文件路径
        /// </summary>
        /// <returns></returns>
        private bool CTEgetStepDir()
        {
            try
            {
                getProcessParam GroupprocessParam = new getProcessParam();
                foreach (Common.Channel item in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(item.Barcode))
                    {
                        if (item.Barcode.Length > 12)
                        {
                            string codeStr = SubstrBarcode_Scaner(item.Barcode);
                            item.Barcode = codeStr;
                        }
                        GroupprocessParam.productSn = item.Barcode;
                        GroupprocessParam.queryType = 5;
                        this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(item)].Cells["colChlCode"].Value = item.Barcode;
                        if (!CTEgetStepDirToBIS(GroupprocessParam, listChl.IndexOf(item) + 1))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEgetStepDir()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 从BIS获取工步文件路径
        /// </summary>
        /// <returns></returns>
        private bool CTEgetStepDirToBIS(getProcessParam groupprocessparam, int chl)
        {
            try
            {
                Common.Helper.HttpHelper helper1 = new Common.Helper.HttpHelper();
                string body = Newtonsoft.Json.JsonConvert.SerializeObject(groupprocessparam);
                string responseStr = string.Empty;
                //获取接口地址
                string url = config.CTEInterfaceAddress[Common.MiniCellConfig.CTEDevRemark.CTEPreCheckAPI];
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("调用接口getStepDir() 参数为{0}", body));

                if (config.DebugMode)
                {
                    responseStr = "{\"result\":\"TRUE\",\"MESSAGE\":\"test/01075887.xml\"}";
                }
                else
                {
                    using (new Common.FuncTime("HttpPostToJsWeb", 5 * 1000))
                        responseStr = HttpPostToJsWeb(url, body);
                }

                ResultValue response;
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultValue>(responseStr);
                string filePath = response.message;
                this.dataGridViewMBStartMessage.Rows[chl - 1].Cells["colStepFileDir"].Value = filePath;//返回的格式可能是网站文件夹图片绝对路径格式 也有可能是c+Bin的方式
                this.dataGridViewMBStartMessage.Rows[chl - 1].Cells["colStepFileName"].Value = System.IO.Path.GetFileName(filePath);
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("接口getStepDir() 返回值为{0}", responseStr));

                //判断返回结果是否正确
                if (response.result == "FAIL")
                {
                    Common.LogFile.LogErr(string.Format("result:{0},message:{1}", response.result, response.message));
                    MessageBox.Show(string.Format("result:{0},message:{1}", response.result, response.message), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEgetStepDirToBIS()" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// CTE上传进站条码并获取对应的分选文件路径
        /// </summary>
        /// <returns></returns>
        private bool CTEgetSortDir()
        {
            try
            {
                getProcessParam GroupprocessParam = new getProcessParam();
                foreach (Common.Channel item in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(item.Barcode))
                    {
                        GroupprocessParam.productSn = item.Barcode;
                        GroupprocessParam.queryType = 4;
                        if (!CTEgetSortDirToBIS(GroupprocessParam, listChl.IndexOf(item) + 1))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEgetSortDir()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 从BIS获取分选文件路径
        /// </summary>
        /// <returns></returns>
        private bool CTEgetSortDirToBIS(getProcessParam groupprocessparam, int chl)
        {
            try
            {
                Common.Helper.HttpHelper helper1 = new Common.Helper.HttpHelper();
                string body = Newtonsoft.Json.JsonConvert.SerializeObject(groupprocessparam);
                string responseStr = string.Empty;
                //获取接口地址
                string url = config.CTEInterfaceAddress[Common.MiniCellConfig.CTEDevRemark.CTEPreCheckAPI];
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("调用接口getSortDir() 参数为{0}", body));

                if (config.DebugMode)
                {
                    responseStr = "{\"result\":\"TRUE\",\"MESSAGE\":\"test/01075887.csv\"}";
                }
                else
                {
                    using (new Common.FuncTime("HttpPostToJsWeb", 5 * 1000))
                        responseStr = HttpPostToJsWeb(url, body);
                }

                ResultValue response;
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultValue>(responseStr);
                string filePath = response.message;
                this.dataGridViewMBStartMessage.Rows[chl - 1].Cells["colSortFileDir"].Value = filePath;//返回的格式可能是网站文件夹图片绝对路径格式 也有可能是c+Bin的方式
                this.dataGridViewMBStartMessage.Rows[chl - 1].Cells["colSortFileName"].Value = System.IO.Path.GetFileName(filePath);
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("接口getSortDir() 返回值为{0}", responseStr));

                //判断返回结果是否正确
                if (response.result == "FAIL")
                {
                    Common.LogFile.LogErr(string.Format("result:{0},message:{1}", response.result, response.message));
                    MessageBox.Show(string.Format("result:{0},message:{1}", response.result, response.message), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEgetSortDirToBIS()" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 产品上传过站信息
        /// </summary>
        /// <returns></returns>
        private bool CTEUploadGroupTestValue()
        {
            try
            {
                GroupTestValue groupTestValue = new GroupTestValue();
                foreach (Common.Channel item in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(item.Barcode))
                    {
                        groupTestValue.productSn = item.Barcode;
                        groupTestValue.userCode = config.userCode;
                        groupTestValue.deviceCode = config.deviceCode;
                        BarCodeContent barCodeContent = new BarCodeContent();
                        barCodeContent.DevNumbel = item.DevID.ToString();
                        barCodeContent.Unit = item.UnitID.ToString();
                        barCodeContent.chl = item.ChlID.ToString();
                        barCodeContent.Barcode = item.Barcode;
                        if (!CTEUploadGroupTestToBIS(groupTestValue))
                        {
                            barCodeContent.ChannelValidity = false;
                        }
                        else
                        {
                            barCodeContent.ChannelValidity = true;
                        }
                        _listBarCodeContent.Add(barCodeContent);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEUploadGroupTestValue()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 产品信息上抛给BIS服务器
        /// </summary>
        /// <returns></returns>
        private bool CTEUploadGroupTestToBIS(GroupTestValue groupTestValue)
        {
            try
            {
                Common.Helper.HttpHelper helper1 = new Common.Helper.HttpHelper();
                string body = Newtonsoft.Json.JsonConvert.SerializeObject(groupTestValue);
                string responseStr = string.Empty;
                //获取接口地址
                string url = config.CTEInterfaceAddress[Common.MiniCellConfig.CTEDevRemark.CTEUploadValue];
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("调用接口GroupTestValue() 参数为{0}", body));

                if (config.DebugMode)
                {
                    responseStr = "{\"result\":\"TRUE\",\"MESSAGE\":\"OK\"}";
                }
                else
                {
                    using (new Common.FuncTime("HttpPostToJsWeb", 5 * 1000))
                        responseStr = HttpPostToJsWeb(url, body);
                }

                ResultValue response;
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultValue>(responseStr);
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("接口GroupTestValue() 返回值为{0}", responseStr));

                //判断返回结果是否正确
                if (response.result == "FAIL")
                {
                    Common.LogFile.LogErr(string.Format("result:{0},message:{1}", response.result, response.message));
                    MessageBox.Show(string.Format("result:{0},message:{1}", response.result, response.message), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("CTEUploadGroupTestToBIS()" + ex.ToString());
                return false;
            }
            return true;
        }
        #endregion

        #region 公共函数

        /// <summary>
        /// HTTP通讯
        /// </summary>
        /// <param name="url">地址 http://ip:port/BIS_AutoLine/ServiceForLine.aspx?fun=</param>
        /// <param name="body">值</param>
        /// <returns>返回结果</returns>
        private string HttpPostToJsWeb(string url, string body)
        {
            try
            {
                object locker = new object();
                string retString = "";//返回值
                lock (locker)
                {
                    if (this.SysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CTE_His)
                    {    // 创建httpWebRequest对象
                        string paraTot1 = "jsonData=";
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url + paraTot1 + body);
                        httpWebRequest.Method = "Post";
                        httpWebRequest.ContentType = "application/json";
                        byte[] bt = Encoding.Default.GetBytes(body);
                        httpWebRequest.ContentLength = bt.Length;
                        Stream stream1 = httpWebRequest.GetRequestStream();
                        stream1.Write(bt, 0, bt.Length);
                        stream1.Close();
                        retString = new StreamReader(httpWebRequest.GetResponse().GetResponseStream(), Encoding.UTF8).ReadToEnd();
                    }
                    else
                    {
                        HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                        httpWebRequest.Method = "Post";
                        httpWebRequest.ContentType = "application/json";
                        byte[] bt = Encoding.Default.GetBytes(body);
                        httpWebRequest.ContentLength = bt.Length;
                        Stream stream1 = httpWebRequest.GetRequestStream();
                        stream1.Write(bt, 0, bt.Length);
                        stream1.Close();
                        // 按string获取返回值//POST
                        using (StreamReader sr = new StreamReader(httpWebRequest.GetResponse().GetResponseStream()))
                        {
                            retString = sr.ReadToEnd();
                        }
                    }
                }
                return retString;
            }
            catch (Exception exception1)
            {
                Common.LogFile.LogErr("上传报警信息日志码给JSWeb异常：" + exception1.Message);
                return "";
            }

        }

        /// <summary>
        /// 截取字符串  
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        private String SubstrBarcode_Scaner(String codes)
        {
            bool result = false;
            String str = "";
            for (int i = 0; i < codes.Length; i++)//貌似目前采集到的数据就是根据S开头取到最后13位
            {
                if (codes[i] == 'S')
                {
                    result = true;
                }
                if (result)
                {
                    if (str.Length >= 12 || i + 1 >= codes.Length) break;
                    str = str + codes[i + 1];
                }
            }
            Common.LogFile.LogHit(string.Format("扫码枪截取的电池条码为{0}", str));
            return str;

        }

        #endregion

        #region JALDELIN Specific Method 
        /// <summary>
        /// DESAI进站验证
        /// </summary>
        /// <returns></returns>
        private bool JALDELINVerifyAPI()
        {
            try
            {
                VerifyAPI verifyapi = new VerifyAPI();
                foreach (Common.Channel item in listChl)
                {
                    if (!string.IsNullOrWhiteSpace(item.Barcode))
                    {
                        string codeStr = FilterChar_JALDELIN(item.Barcode);
                        item.Barcode = codeStr;
                        verifyapi.Data = item.Barcode;
                        if (listChl.Count() > config.FixCountEachDev)
                            this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(item)].Cells["colChlCode"].Value = item.Barcode;
                        else
                            this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(item)].Cells["colChlCode"].Value = item.Barcode;

                        verifyapi.Module = "TestRange.HWES_getcatacityfile";

                        BarCodeContent barCodeContent = new BarCodeContent();
                        barCodeContent.DevNumbel = item.DevID.ToString();
                        barCodeContent.Unit = item.UnitID.ToString();
                        barCodeContent.chl = item.ChlID.ToString();
                        barCodeContent.Barcode = item.Barcode;
                        if (!JALDELINVerifyAPIToMes(verifyapi, item))
                        {
                            barCodeContent.ChannelValidity = false;
                        }
                        else
                        {
                            barCodeContent.ChannelValidity = true;
                        }
                        _listBarCodeContent.Add(barCodeContent);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("JALDELINVerifyAPI()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 进站验证API上抛给MES服务器
        /// </summary>
        /// <returns></returns>
        private bool JALDELINVerifyAPIToMes(VerifyAPI verifyapi, Common.Channel chl)
        {
            try
            {
                Common.Helper.HttpHelper helper1 = new Common.Helper.HttpHelper();
                string body = Newtonsoft.Json.JsonConvert.SerializeObject(verifyapi);
                string responseStr = string.Empty;
                //获取接口地址
                string url = config.JALDELINInterfaceAddress[Common.MiniCellConfig.JALDELINDevRemark.VerifyAPI];

                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("调用接口DESAIVerifyAPI() 参数为{0}", body));
                if (config.DebugMode)
                {
                    if (chl.ChlID == 1)
                    {
                        responseStr = "{\"Success\":\"true\",\"Errorcode\":\"\",\"ErrorMessage\":\"\",\"Data\":{\"WorkStepFile\":\"老化.xml\",\"SortFile\":\"老化.csv\",\"FilePath\":\"D:/1\"}}";
                    }
                    else
                    {
                        responseStr = "{\"Success\":\"true\",\"Errorcode\":\"\",\"ErrorMessage\":\"\",\"Data\":{\"WorkStepFile\":\"补电.xml\",\"SortFile\":\"补电.csv\",\"FilePath\":\"D:/1\"}}";
                    }
                }
                else
                {
                    using (new Common.FuncTime("HttpPostToJsWeb", 5 * 1000))
                        responseStr = HttpPostToJsWeb(url, body);
                }


                ResponseValue response;
                response = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseValue>(responseStr);
                if (config.IsPrintThrowMsg)
                    Common.LogFile.LogHit(string.Format("接口DESAIVerifyAPI() 返回值为{0}", responseStr));

                //判断返回结果是否正确
                if (!response.Success)
                {
                    Common.LogFile.LogErr(string.Format("Success:{0},ErrorMessage:{1}", response.Success, response.ErrorMessage));
                    MessageBox.Show(string.Format("Success:{0},ErrorMessage:{1}", response.Success, response.ErrorMessage), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                int de = (chl.DevID - 1) * config.FixCountEachDev + chl.ChlID;
                if (listChl.Count() > config.FixCountEachDev)
                {
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileDir"].Value = response.Data.FilePath;//返回的格式可能是网站文件夹图片绝对路径格式 也有可能是c+Bin的方式
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value = response.Data.WorkStepFile;
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortFileDir"].Value = response.Data.FilePath;
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortFileName"].Value = response.Data.SortFile;
                }
                else
                {
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileDir"].Value = response.Data.FilePath;//返回的格式可能是网站文件夹图片绝对路径格式 也有可能是c+Bin的方式
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colStepFileName"].Value = response.Data.WorkStepFile;
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortFileDir"].Value = response.Data.FilePath;
                    this.dataGridViewMBStartMessage.Rows[listChl.IndexOf(chl)].Cells["colSortFileName"].Value = response.Data.SortFile;
                }
                this.txtStepDirJALDELIN.Text = response.Data.FilePath;//返回的格式可能是网站文件夹图片绝对路径格式 也有可能是c+Bin的方式
                this.txtStepNameJALDELIN.Text = response.Data.WorkStepFile;
                this.txtSortDirJALDELIN.Text = response.Data.FilePath;
                this.txtSortNameJALDELIN.Text = response.Data.SortFile;
                //保存
                Common.MiniCellConfig.SortData_JALDELIN sortData = new Common.MiniCellConfig.SortData_JALDELIN();
                sortData.SortFileName = response.Data.SortFile;
                sortData.SortFileDir = response.Data.FilePath;
                if (!config.JALDELIN_SortFile.ContainsKey(de))
                {
                    config.JALDELIN_SortFile.Add(de, sortData);
                }
                else
                {
                    config.JALDELIN_SortFile[de] = sortData;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("JALDELINVerifyAPIToMes()" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 过滤字符
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        private string FilterChar_JALDELIN(string codes)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(codes, @"[A-Za-z0-9一-龥-]+"))
            {
                return System.Text.RegularExpressions.Regex.Match(codes, @"[A-Za-z0-9一-龥-]+").Value;
            }
            return "";
        }

        /// <summary>
        /// 截取字符串  
        /// </summary>
        /// <param name="codes"></param>
        /// <returns></returns>
        private String SubstrBarcode_Scaner_JALDELIN(String codes)
        {
            bool result = false;
            String str = "";
            for (int i = 0; i < codes.Length; i++)//貌似目前采集到的数据就是根据S开头取到最后13位
            {
                if (codes[i] == 'S')
                {
                    result = true;
                }
                if (result)
                {
                    if (str.Length >= 12 || i + 1 >= codes.Length) break;
                    str = str + codes[i + 1];
                }
            }
            Common.LogFile.LogHit(string.Format("扫码枪截取的电池条码为{0}", str));
            return str;

        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.btnMBStartUp = new Button();
            this.lblEmployeeNumber = new Label();
            this.lblpassword = new Label();
            this.lbldeviceCode = new Label();
            this.checkBoxShowPwd = new CheckBox();
            this.grpSortingConditions = new CommonCtrl.GroupBoxExBorder();
            this.ProgressSelect2 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewMBStartMessage = new CommonCtrl.DataGridViewNF();
            this.colNumber = new DataGridViewTextBoxColumn();
            this.colComputerName = new DataGridViewTextBoxColumn();
            this.colDeviceNum = new DataGridViewTextBoxColumn();
            this.colUnit = new DataGridViewTextBoxColumn();
            this.colChl = new DataGridViewTextBoxColumn();
            this.colChlCode = new DataGridViewTextBoxColumn();
            this.colStepFileName = new DataGridViewTextBoxColumn();
            this.colStepFileDir = new DataGridViewTextBoxColumn();
            this.colSortFileName = new DataGridViewTextBoxColumn();
            this.colSortFileDir = new DataGridViewTextBoxColumn();
            this.label4 = new Label();
            this.grpRegisterCTE = new CommonCtrl.GroupBoxExBorder();
            this.txtEmployeeNumber = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtdevicecode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtpassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.grpStepAndSortJALDELIN = new CommonCtrl.GroupBoxExBorder();
            this.txtSortNameJALDELIN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSortFileName = new Label();
            this.txtStepDirJALDELIN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSortDirJALDELIN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStepNameJALDELIN = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblStepDir = new Label();
            this.lblStepName = new Label();
            this.lblSortDir = new Label();
            this.grpSortingConditions.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewMBStartMessage)).BeginInit();
            this.grpRegisterCTE.SuspendLayout();
            this.grpStepAndSortJALDELIN.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMBStartUp
            // 
            this.btnMBStartUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMBStartUp.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnMBStartUp.Location = new Point(704, 39);
            this.btnMBStartUp.Name = "btnMBStartUp";
            this.btnMBStartUp.Size = new Size(110, 122);
            this.btnMBStartUp.TabIndex = 94;
            this.btnMBStartUp.Text = "MB启动";
            this.btnMBStartUp.UseVisualStyleBackColor = true;
            this.btnMBStartUp.Click += new EventHandler(this.btnMBStartUp_Click);
            // 
            // lblEmployeeNumber
            // 
            this.lblEmployeeNumber.AutoSize = true;
            this.lblEmployeeNumber.Location = new Point(39, 26);
            this.lblEmployeeNumber.Name = "lblEmployeeNumber";
            this.lblEmployeeNumber.Size = new Size(71, 17);
            this.lblEmployeeNumber.TabIndex = 95;
            this.lblEmployeeNumber.Text = "操作员工号:";
            // 
            // lblpassword
            // 
            this.lblpassword.AutoSize = true;
            this.lblpassword.Location = new Point(39, 62);
            this.lblpassword.Name = "lblpassword";
            this.lblpassword.Size = new Size(35, 17);
            this.lblpassword.TabIndex = 97;
            this.lblpassword.Text = "密码:";
            // 
            // lbldeviceCode
            // 
            this.lbldeviceCode.AutoSize = true;
            this.lbldeviceCode.Location = new Point(39, 101);
            this.lbldeviceCode.Name = "lbldeviceCode";
            this.lbldeviceCode.Size = new Size(59, 17);
            this.lbldeviceCode.TabIndex = 99;
            this.lbldeviceCode.Text = "设备编号:";
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.AutoSize = true;
            this.checkBoxShowPwd.Location = new Point(321, 61);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new Size(75, 21);
            this.checkBoxShowPwd.TabIndex = 101;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.UseVisualStyleBackColor = true;
            this.checkBoxShowPwd.CheckedChanged += new EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // grpSortingConditions
            // 
            this.grpSortingConditions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSortingConditions.BorderColor = Color.FromArgb(113, 147, 180);
            this.grpSortingConditions.BorderFontColor = Color.FromArgb(25, 65, 112);
            this.grpSortingConditions.Controls.Add(this.ProgressSelect2);
            this.grpSortingConditions.Controls.Add(this.dataGridViewMBStartMessage);
            this.grpSortingConditions.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
            this.grpSortingConditions.Font = new Font("微软雅黑", 9F);
            this.grpSortingConditions.ForeColor = Color.FromArgb(36, 47, 68);
            this.grpSortingConditions.Location = new Point(34, 191);
            this.grpSortingConditions.Name = "grpSortingConditions";
            this.grpSortingConditions.Size = new Size(857, 290);
            this.grpSortingConditions.TabIndex = 109;
            this.grpSortingConditions.TabStop = false;
            this.grpSortingConditions.Text = "启动信息";
            // 
            // ProgressSelect2
            // 
            this.ProgressSelect2.Anchor = AnchorStyles.None;
            this.ProgressSelect2.BackColor = Color.Transparent;
            this.ProgressSelect2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect2.Location = new Point(362, -24);
            this.ProgressSelect2.Name = "ProgressSelect2";
            this.ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect2.ProgressColor = Color.LawnGreen;
            this.ProgressSelect2.Size = new Size(84, 128);
            this.ProgressSelect2.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect2.TabIndex = 105;
            this.ProgressSelect2.Visible = false;
            // 
            // dataGridViewMBStartMessage
            // 
            this.dataGridViewMBStartMessage.AllowUserToAddRows = false;
            this.dataGridViewMBStartMessage.AllowUserToDeleteRows = false;
            this.dataGridViewMBStartMessage.AllowUserToResizeColumns = false;
            this.dataGridViewMBStartMessage.AllowUserToResizeRows = false;
            this.dataGridViewMBStartMessage.BackgroundColor = Color.FromArgb(240, 240, 240);
            this.dataGridViewMBStartMessage.bIntervalColor = false;
            this.dataGridViewMBStartMessage.bNeedDisableGray = false;
            this.dataGridViewMBStartMessage.bWhetherWrap = DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMBStartMessage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMBStartMessage.Columns.AddRange(new DataGridViewColumn[] {
            this.colNumber,
            this.colComputerName,
            this.colDeviceNum,
            this.colUnit,
            this.colChl,
            this.colChlCode,
            this.colStepFileName,
            this.colStepFileDir,
            this.colSortFileName,
            this.colSortFileDir});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewMBStartMessage.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMBStartMessage.Dock = DockStyle.Fill;
            this.dataGridViewMBStartMessage.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMBStartMessage.EnableCellValueChanged = true;
            this.dataGridViewMBStartMessage.EnableHeadersVisualStyles = false;
            this.dataGridViewMBStartMessage.Font = new Font("微软雅黑", 9F);
            this.dataGridViewMBStartMessage.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridViewMBStartMessage.Location = new Point(3, 19);
            this.dataGridViewMBStartMessage.Name = "dataGridViewMBStartMessage";
            this.dataGridViewMBStartMessage.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMBStartMessage.RowHeadersVisible = false;
            this.dataGridViewMBStartMessage.RowHeadersWidth = 40;
            this.dataGridViewMBStartMessage.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMBStartMessage.RowTemplate.Height = 23;
            this.dataGridViewMBStartMessage.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMBStartMessage.Size = new Size(851, 268);
            this.dataGridViewMBStartMessage.TabIndex = 63;
            // 
            // colNumber
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.colNumber.HeaderText = "序号";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colNumber.Width = 30;
            // 
            // colComputerName
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.colComputerName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colComputerName.HeaderText = "电脑号";
            this.colComputerName.Name = "colComputerName";
            this.colComputerName.ReadOnly = true;
            this.colComputerName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colComputerName.Width = 90;
            // 
            // colDeviceNum
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colDeviceNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDeviceNum.HeaderText = "设备号";
            this.colDeviceNum.Name = "colDeviceNum";
            this.colDeviceNum.ReadOnly = true;
            this.colDeviceNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colDeviceNum.Width = 30;
            // 
            // colUnit
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle7;
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 30;
            // 
            // colChl
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colChl.DefaultCellStyle = dataGridViewCellStyle8;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 30;
            // 
            // colChlCode
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colChlCode.DefaultCellStyle = dataGridViewCellStyle9;
            this.colChlCode.HeaderText = "通道条码";
            this.colChlCode.Name = "colChlCode";
            this.colChlCode.ReadOnly = true;
            this.colChlCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colStepFileName
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.colStepFileName.DefaultCellStyle = dataGridViewCellStyle10;
            this.colStepFileName.HeaderText = "工步文件名";
            this.colStepFileName.Name = "colStepFileName";
            this.colStepFileName.ReadOnly = true;
            this.colStepFileName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colStepFileName.Width = 110;
            // 
            // colStepFileDir
            // 
            this.colStepFileDir.HeaderText = "工步文件路径";
            this.colStepFileDir.Name = "colStepFileDir";
            this.colStepFileDir.ReadOnly = true;
            this.colStepFileDir.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colStepFileDir.Width = 180;
            // 
            // colSortFileName
            // 
            this.colSortFileName.HeaderText = "分选文件名";
            this.colSortFileName.Name = "colSortFileName";
            this.colSortFileName.ReadOnly = true;
            this.colSortFileName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSortFileName.Width = 110;
            // 
            // colSortFileDir
            // 
            this.colSortFileDir.HeaderText = "分选文件路径";
            this.colSortFileDir.Name = "colSortFileDir";
            this.colSortFileDir.ReadOnly = true;
            this.colSortFileDir.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSortFileDir.Width = 180;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.BorderStyle = BorderStyle.Fixed3D;
            this.label4.Location = new Point(653, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(2, 150);
            this.label4.TabIndex = 110;
            this.label4.Text = "label4";
            // 
            // grpRegisterCTE
            // 
            this.grpRegisterCTE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpRegisterCTE.BorderColor = Color.FromArgb(113, 147, 180);
            this.grpRegisterCTE.BorderFontColor = Color.FromArgb(25, 65, 112);
            this.grpRegisterCTE.Controls.Add(this.txtEmployeeNumber);
            this.grpRegisterCTE.Controls.Add(this.txtdevicecode);
            this.grpRegisterCTE.Controls.Add(this.txtpassword);
            this.grpRegisterCTE.Controls.Add(this.lblEmployeeNumber);
            this.grpRegisterCTE.Controls.Add(this.lblpassword);
            this.grpRegisterCTE.Controls.Add(this.lbldeviceCode);
            this.grpRegisterCTE.Controls.Add(this.checkBoxShowPwd);
            this.grpRegisterCTE.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
            this.grpRegisterCTE.Font = new Font("微软雅黑", 9F);
            this.grpRegisterCTE.ForeColor = Color.FromArgb(36, 47, 68);
            this.grpRegisterCTE.Location = new Point(37, 25);
            this.grpRegisterCTE.Name = "grpRegisterCTE";
            this.grpRegisterCTE.Size = new Size(503, 150);
            this.grpRegisterCTE.TabIndex = 112;
            this.grpRegisterCTE.TabStop = false;
            this.grpRegisterCTE.Text = "登录信息";
            this.grpRegisterCTE.Visible = false;
            // 
            // txtEmployeeNumber
            // 
            this.txtEmployeeNumber.BackColor = Color.FromArgb(254, 240, 158);
            this.txtEmployeeNumber.Border.Class = "TextBoxBorder";
            this.txtEmployeeNumber.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmployeeNumber.FocusHighlightColor = Color.Black;
            this.txtEmployeeNumber.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtEmployeeNumber.Location = new Point(127, 20);
            this.txtEmployeeNumber.Name = "txtEmployeeNumber";
            this.txtEmployeeNumber.PreventEnterBeep = true;
            this.txtEmployeeNumber.Size = new Size(188, 23);
            this.txtEmployeeNumber.TabIndex = 104;
            // 
            // txtdevicecode
            // 
            this.txtdevicecode.BackColor = Color.FromArgb(254, 240, 158);
            this.txtdevicecode.Border.Class = "TextBoxBorder";
            this.txtdevicecode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtdevicecode.FocusHighlightColor = Color.Black;
            this.txtdevicecode.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtdevicecode.Location = new Point(127, 101);
            this.txtdevicecode.Name = "txtdevicecode";
            this.txtdevicecode.PreventEnterBeep = true;
            this.txtdevicecode.Size = new Size(188, 23);
            this.txtdevicecode.TabIndex = 103;
            // 
            // txtpassword
            // 
            this.txtpassword.BackColor = Color.FromArgb(254, 240, 158);
            this.txtpassword.Border.Class = "TextBoxBorder";
            this.txtpassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtpassword.FocusHighlightColor = Color.Black;
            this.txtpassword.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtpassword.Location = new Point(127, 61);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.PreventEnterBeep = true;
            this.txtpassword.Size = new Size(188, 23);
            this.txtpassword.TabIndex = 102;
            // 
            // grpStepAndSortJALDELIN
            // 
            this.grpStepAndSortJALDELIN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpStepAndSortJALDELIN.BorderColor = Color.FromArgb(113, 147, 180);
            this.grpStepAndSortJALDELIN.BorderFontColor = Color.FromArgb(25, 65, 112);
            this.grpStepAndSortJALDELIN.Controls.Add(this.txtSortNameJALDELIN);
            this.grpStepAndSortJALDELIN.Controls.Add(this.lblSortFileName);
            this.grpStepAndSortJALDELIN.Controls.Add(this.txtStepDirJALDELIN);
            this.grpStepAndSortJALDELIN.Controls.Add(this.txtSortDirJALDELIN);
            this.grpStepAndSortJALDELIN.Controls.Add(this.txtStepNameJALDELIN);
            this.grpStepAndSortJALDELIN.Controls.Add(this.lblStepDir);
            this.grpStepAndSortJALDELIN.Controls.Add(this.lblStepName);
            this.grpStepAndSortJALDELIN.Controls.Add(this.lblSortDir);
            this.grpStepAndSortJALDELIN.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
            this.grpStepAndSortJALDELIN.Font = new Font("微软雅黑", 9F);
            this.grpStepAndSortJALDELIN.ForeColor = Color.FromArgb(36, 47, 68);
            this.grpStepAndSortJALDELIN.Location = new Point(54, 12);
            this.grpStepAndSortJALDELIN.Name = "grpStepAndSortJALDELIN";
            this.grpStepAndSortJALDELIN.Size = new Size(534, 173);
            this.grpStepAndSortJALDELIN.TabIndex = 113;
            this.grpStepAndSortJALDELIN.TabStop = false;
            this.grpStepAndSortJALDELIN.Text = "工步和分选文件信息";
            // 
            // txtSortNameJALDELIN
            // 
            this.txtSortNameJALDELIN.BackColor = Color.FromArgb(254, 240, 158);
            this.txtSortNameJALDELIN.Border.Class = "TextBoxBorder";
            this.txtSortNameJALDELIN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSortNameJALDELIN.FocusHighlightColor = Color.Black;
            this.txtSortNameJALDELIN.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtSortNameJALDELIN.Location = new Point(110, 144);
            this.txtSortNameJALDELIN.Name = "txtSortNameJALDELIN";
            this.txtSortNameJALDELIN.PreventEnterBeep = true;
            this.txtSortNameJALDELIN.ReadOnly = true;
            this.txtSortNameJALDELIN.Size = new Size(188, 23);
            this.txtSortNameJALDELIN.TabIndex = 106;
            // 
            // lblSortFileName
            // 
            this.lblSortFileName.AutoSize = true;
            this.lblSortFileName.Location = new Point(22, 144);
            this.lblSortFileName.Name = "lblSortFileName";
            this.lblSortFileName.Size = new Size(75, 17);
            this.lblSortFileName.TabIndex = 105;
            this.lblSortFileName.Text = "分选文件名: ";
            // 
            // txtStepDirJALDELIN
            // 
            this.txtStepDirJALDELIN.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepDirJALDELIN.Border.Class = "TextBoxBorder";
            this.txtStepDirJALDELIN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStepDirJALDELIN.FocusHighlightColor = Color.Black;
            this.txtStepDirJALDELIN.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepDirJALDELIN.Location = new Point(110, 21);
            this.txtStepDirJALDELIN.Name = "txtStepDirJALDELIN";
            this.txtStepDirJALDELIN.PreventEnterBeep = true;
            this.txtStepDirJALDELIN.ReadOnly = true;
            this.txtStepDirJALDELIN.Size = new Size(354, 23);
            this.txtStepDirJALDELIN.TabIndex = 104;
            // 
            // txtSortDirJALDELIN
            // 
            this.txtSortDirJALDELIN.BackColor = Color.FromArgb(254, 240, 158);
            this.txtSortDirJALDELIN.Border.Class = "TextBoxBorder";
            this.txtSortDirJALDELIN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSortDirJALDELIN.FocusHighlightColor = Color.Black;
            this.txtSortDirJALDELIN.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtSortDirJALDELIN.Location = new Point(110, 102);
            this.txtSortDirJALDELIN.Name = "txtSortDirJALDELIN";
            this.txtSortDirJALDELIN.PreventEnterBeep = true;
            this.txtSortDirJALDELIN.ReadOnly = true;
            this.txtSortDirJALDELIN.Size = new Size(354, 23);
            this.txtSortDirJALDELIN.TabIndex = 103;
            // 
            // txtStepNameJALDELIN
            // 
            this.txtStepNameJALDELIN.BackColor = Color.FromArgb(254, 240, 158);
            this.txtStepNameJALDELIN.Border.Class = "TextBoxBorder";
            this.txtStepNameJALDELIN.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStepNameJALDELIN.FocusHighlightColor = Color.Black;
            this.txtStepNameJALDELIN.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtStepNameJALDELIN.Location = new Point(110, 62);
            this.txtStepNameJALDELIN.Name = "txtStepNameJALDELIN";
            this.txtStepNameJALDELIN.PreventEnterBeep = true;
            this.txtStepNameJALDELIN.ReadOnly = true;
            this.txtStepNameJALDELIN.Size = new Size(188, 23);
            this.txtStepNameJALDELIN.TabIndex = 102;
            // 
            // lblStepDir
            // 
            this.lblStepDir.AutoSize = true;
            this.lblStepDir.Location = new Point(22, 27);
            this.lblStepDir.Name = "lblStepDir";
            this.lblStepDir.Size = new Size(92, 17);
            this.lblStepDir.TabIndex = 95;
            this.lblStepDir.Text = "工步文件来源：";
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Location = new Point(22, 63);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Size = new Size(75, 17);
            this.lblStepName.TabIndex = 97;
            this.lblStepName.Text = "工步文件名: ";
            // 
            // lblSortDir
            // 
            this.lblSortDir.AutoSize = true;
            this.lblSortDir.Location = new Point(22, 102);
            this.lblSortDir.Name = "lblSortDir";
            this.lblSortDir.Size = new Size(92, 17);
            this.lblSortDir.TabIndex = 99;
            this.lblSortDir.Text = "分选文件来源：";
            // 
            // HWMBStartUpWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(914, 493);
            this.Controls.Add(this.grpStepAndSortJALDELIN);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grpSortingConditions);
            this.Controls.Add(this.btnMBStartUp);
            this.Controls.Add(this.grpRegisterCTE);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Location = new Point(300, 300);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HWMBStartUpWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MB启动";
            this.FormClosing += new FormClosingEventHandler(this.MBStartUpWnd_FormClosing);
            this.Load += new EventHandler(this.MBStartUpWnd_Load);
            this.grpSortingConditions.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewMBStartMessage)).EndInit();
            this.grpRegisterCTE.ResumeLayout(false);
            this.grpRegisterCTE.PerformLayout();
            this.grpStepAndSortJALDELIN.ResumeLayout(false);
            this.grpStepAndSortJALDELIN.PerformLayout();
            this.ResumeLayout(false);

        }

        private Button btnMBStartUp;
        private Label lblEmployeeNumber;
        private Label lblpassword;
        private Label lbldeviceCode;
        private CheckBox checkBoxShowPwd;
        private CommonCtrl.GroupBoxExBorder grpSortingConditions;
        private CommonCtrl.DataGridViewNF dataGridViewMBStartMessage;
        private Label label4;
        private CommonCtrl.GroupBoxExBorder grpRegisterCTE;
        private DevComponents.DotNetBar.Controls.TextBoxX txtpassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEmployeeNumber;
        private DevComponents.DotNetBar.Controls.TextBoxX txtdevicecode;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect2;
        private DataGridViewTextBoxColumn colNumber;
        private DataGridViewTextBoxColumn colComputerName;
        private DataGridViewTextBoxColumn colDeviceNum;
        private DataGridViewTextBoxColumn colUnit;
        private DataGridViewTextBoxColumn colChl;
        private DataGridViewTextBoxColumn colChlCode;
        private DataGridViewTextBoxColumn colStepFileName;
        private DataGridViewTextBoxColumn colStepFileDir;
        private DataGridViewTextBoxColumn colSortFileName;
        private DataGridViewTextBoxColumn colSortFileDir;
        private CommonCtrl.GroupBoxExBorder grpStepAndSortJALDELIN;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStepDirJALDELIN;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSortDirJALDELIN;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStepNameJALDELIN;
        private Label lblStepDir;
        private Label lblStepName;
        private Label lblSortDir;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSortNameJALDELIN;
        private Label lblSortFileName;

        #endregion

        [Serializable]
        public class VerifyAPI
        {
            /// <summary>
            /// Module:验证模式
            /// </summary>
            public string Module { get; set; }

            /// <summary>
            /// File:文件
            /// </summary>
            public string File { get; set; }

            /// <summary>
            /// Data:数据
            /// </summary>
            public string Data { get; set; }

            /// <summary>
            /// VerifyCode:验证码
            /// </summary>
            public string VerifyCode { get; set; }
        }

        [Serializable]
        public class ResponseValue
        {
            /// <summary>
            /// Success:结果
            /// </summary>
            public bool Success { get; set; }

            /// <summary>
            /// Errorcode:错误码
            /// </summary>
            public string ErrorCode { get; set; }

            /// <summary>
            /// ErrorMessage:错误信息
            /// </summary>
            public string ErrorMessage { get; set; }

            /// <summary>
            /// Data:数据
            /// </summary>
            public StepAndSortData Data { get; set; }
        }
        [Serializable]
        public class StepAndSortData
        {
            /// <summary>
            /// WorkStepFile:工步名称
            /// </summary>
            public string WorkStepFile { get; set; }

            /// <summary>
            /// SortFile:分选名称
            /// </summary>
            public string SortFile { get; set; }

            /// <summary>
            /// FilePath:工步和分选路径
            /// </summary>
            public string FilePath { get; set; }
        }

        [Serializable]
        public class getProcessParam
        {
            /// <summary>
            /// 产品条形码
            /// </summary>
            public string productSn { get; set; }

            /// <summary>
            /// 查询类型
            /// </summary>
            public int queryType { get; set; }
        }

        [Serializable]
        public class GroupTestValue
        {
            /// <summary>
            /// 电池条码
            /// </summary>
            public string productSn { get; set; }

            /// <summary>
            /// 员工工号
            /// </summary>
            public string userCode { get; set; }

            /// <summary>
            /// 设备编号
            /// </summary>
            public string deviceCode { get; set; }

            /// <summary>
            /// 过站来源  自动启动：AutoLine  手动启动：StepEditAndView
            /// </summary>
            public string res { get; set; }
        }

        [Serializable]
        public class ResultValue
        {
            /// <summary>
            /// 返回结果
            /// </summary>
            public string result { get; set; }

            /// <summary>
            /// 返回数据
            /// </summary>
            public string message { get; set; }
        }
    }
}
