/*
 * Hosts a Steps.AtlPrt control inside a Windows Forms dialog and moves advanced protection
 * settings between that control, XML files and Kafka. On Load it builds a permission list from the
 * user group and initialises the control's flows from whichever auto-line configuration is set. It
 * then loads the normal settings and, when RetestPrt is true, the retest settings, recording one
 * window title per tab in _listPath. Saving reads the values back from the control, compares them
 * with the file on disk, may ask for a password, writes the file, logs the change as JSON and
 * publishes the changed fields to Kafka. Export and import carry both the normal and retest sets
 * in one XML file, and LoginSendAllDataToKAfka publishes the stored values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Network;

namespace BTS
{
    public class AtlPrtWnd : Form
    {
        /// <summary>
        /// Embedded settings control; every read of values goes through GetPrt and every write
        /// through SetPrt on this instance.
        /// </summary>
        private Steps.AtlPrt _wnd;
        private IClient _client;
        /// <summary>
        /// Its sysSet.StartModee decides whether Kafka messages are sent, which stored set
        /// LoginSendAllDataToKAfka publishes, and, together with the retest flag, whether retest
        /// settings are handled.
        /// </summary>
        private Common.SysConfigParam _sysConfig;
        /// <summary>
        /// Load checks this before _autolineConfigPlus, so when both are set the plus configuration
        /// is not used there; SendPrtDataToTom reads only this one for site, resources and topic.
        /// </summary>
        private AutoLine.AutoLineSysConfig _autoLineConfig;
        private Common.AutoLinePlusConfig.AutoLineConfigPlus _autolineConfigPlus;
        private Common.KafkaHelper _kafka;
        /// <summary>
        /// Passed to InitFlows on Load, so the caller must set it before the form is shown.
        /// </summary>
        public SystemSet.StartMode StartMode { get; set; }
        /// <summary>
        /// Appended to the XML file name when the apply-to-all box is unchecked, and passed to
        /// XmlProtect.LoadAtlPrt to choose the per-device file.
        /// </summary>
        private string _devID = string.Empty;
        public string DevID
        {
            get
            {
                return _devID;
            }
            set
            {
                _devID = value;
            }
        }
        /// <summary>
        /// Sets the checkbox on Load and is copied back from the checkbox at the end of
        /// SaveProtectFiles, so the caller can read the last choice after saving.
        /// </summary>
        private bool _applyToAllDev = true;
        public bool ApplyToAllDev
        {
            get
            {
                return _applyToAllDev;
            }
            set
            {
                _applyToAllDev = value;
            }
        }
        /// <summary>
        /// Copied into the hosted control with AddRange during Load only; changes made to this list
        /// after Load do not reach the control.
        /// </summary>
        private List<string> _listFormFlows = new List<string>();	//成组保护设置
        public List<string> ListFormFlows
        {
            get
            {
                return _listFormFlows;
            }
            set
            {
                _listFormFlows = value;
            }
        }
        /// <summary>
        /// Copied into the hosted control during Load, in the same way as ListFormFlows.
        /// </summary>
        private List<string> _listCapFlows = new List<string>();		//容量保护设置
        public List<string> ListCapFlows
        {
            get
            {
                return _listCapFlows;
            }
            set
            {
                _listCapFlows = value;
            }
        }
        /// <summary>
        /// When true, the normal save pass requires UserLogin.CheckPwd to succeed before anything
        /// is written.
        /// </summary>
        private bool _pwdWhenSave = true;
        public bool PwdWhenSave
        {
            get
            {
                return _pwdWhenSave;
            }
            set
            {
                _pwdWhenSave = value;
            }
        }
        public IClient Client
        {
            get
            {
                return _client;
            }
        }

        public AutoLine.AutoLineSysConfig autoLineConfig
        {
            get { return _autoLineConfig; }
            set { _autoLineConfig = value; }
        }
        public Common.AutoLinePlusConfig.AutoLineConfigPlus autolineConfigPlus
        {
            get { return _autolineConfigPlus; }
            set { _autolineConfigPlus = value; }
        }

        /// <summary>
        /// The client supplies the permission checks and the Kafka userId; the Kafka helper is used
        /// for every send.
        /// </summary>
        public AtlPrtWnd(IClient client, Common.SysConfigParam sysConfig, Common.KafkaHelper kafka)
        {
            InitializeComponent();
            _wnd = new Steps.AtlPrt();
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection; WinForms rejects a top-level form there.
            _wnd.TopLevel = false;
            panelTabCtrl.Controls.Add(_wnd);
            _wnd.Show();
            _wnd.Dock = DockStyle.Fill;
            // Subscribing here lets the window title follow the selected tab through _listPath.
            _wnd.PrtTabSelectChanged += AtlPrt_PrtTabSelectChanged;
            _client = client;
            _sysConfig = sysConfig;
            _kafka = kafka;
            this.Icon = Common.ProgramImage.Icon;
            // Runs after InitializeComponent, so these resource strings replace the designer's
            // literal texts.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            Text = Common.Resource.Resource.highPrt;
            checkBoxApplyAll.Text = Common.Resource.Resource.applyToAllDev;
            btnSave.Text = Common.Resource.Resource.save;
            btnClose.Text = Common.Resource.Resource.close;
            btnExport.Text = Common.Resource.Resource.export;
            btnImport.Text = Common.Resource.Resource.import;
        }
        /// <summary>
        /// Order: the flow lists and the permission list reach the control first, then RetestPrt is
        /// decided, and only after that are settings loaded, because LoadPrt(true) runs only when
        /// RetestPrt is true.
        /// </summary>
        private void AtlPrtWnd_Load(object sender, EventArgs e)
        {
            checkBoxApplyAll.Checked = _applyToAllDev;
            _wnd.ListFormFlows.AddRange(_listFormFlows);
            _wnd.ListCapFlows.AddRange(_listCapFlows);
            //如果当前用户未设置容量保护设置的权限时
            List<ComEnumerate.advProDisaPerm> listPermission = new List<ComEnumerate.advProDisaPerm>();
            // Each right the user lacks adds one entry to the list: no Ccdcdvprtset right adds
            // notCapPrt, and no safePrt right adds notCapFrmPrt.
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.Ccdcdvprtset, false))
            {
                listPermission.Add(ComEnumerate.advProDisaPerm.notCapPrt);
            }
            if (!UserManager.Allow(_client.UserGroup.IsAdmin, _client.UserGroup.Popedom, UserManager.type.safePrt, false))
            {
                listPermission.Add(ComEnumerate.advProDisaPerm.notCapFrmPrt);
            }


            // When neither configuration is set, InitFlows is never called and RetestPrt keeps its
            // current value, which starts out true.
            if (_autoLineConfig != null)
            {
                // Pre-formation in Formation mode passes true as the second argument and always
                // false for the retest flag.
                if ((_autoLineConfig.IsPresChgeFormation) && (StartMode == SystemSet.StartMode.Formation))//预化成按照成组模式处理
                {
                    _wnd.InitFlows(StartMode, _autoLineConfig.IsPresChgeFormation, listPermission, false);
                }
                else
                {
                    _wnd.InitFlows(StartMode, false, listPermission, _autoLineConfig.IsRetestUseRetestPrt);
                }
                // RetestPrt comes from the system's StartModee rather than from the StartMode
                // property.
                RetestPrt = Steps.AtlPrt.IsSetRetestPrt(_sysConfig.sysSet.StartModee, _autoLineConfig.IsRetestUseRetestPrt);
            }
            else if (_autolineConfigPlus != null)
            {
                if ((_autolineConfigPlus.IsPresChgeFormation) && (StartMode == SystemSet.StartMode.Formation))//预化成按照成组模式处理
                {
                    _wnd.InitFlows(StartMode, _autolineConfigPlus.IsPresChgeFormation, listPermission, false);
                }
                else
                {
                    _wnd.InitFlows(StartMode, false, listPermission, _autolineConfigPlus.IsRetestUseRetestPrt);
                }
                RetestPrt = Steps.AtlPrt.IsSetRetestPrt(_sysConfig.sysSet.StartModee, _autolineConfigPlus.IsRetestUseRetestPrt);
            }

            // Reset so index 0 holds the normal tab's title and index 1 the retest tab's, matching
            // the tab index passed to AtlPrt_PrtTabSelectChanged.
            _listPath = new List<string>();
            LoadPrt(false);
            if (RetestPrt)
            {
                LoadPrt(true);
            }
        }

        /// <summary>
        /// Loads one set, normal or retest, into the control and appends exactly one title to
        /// _listPath in every outcome: the file path on success, otherwise the default highPrt
        /// text. That keeps the titles aligned with the tab indices. Only the normal pass changes
        /// the window Text.
        /// </summary>
        private void LoadPrt(bool bRetestPrt = false)
        {
            StepAtlPrt prt, prtAll;
            string path;
            string title = Common.Resource.Resource.highPrt;
            if (XmlProtect.LoadAtlPrt(checkBoxApplyAll.Checked, _devID, out prt, out prtAll,out path, bRetestPrt))
            {
                if (!_wnd.SetPrt(prt, prtAll,bRetestPrt))
                {
                    LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
                }
                else
                {
                    title = path;
                    if (!bRetestPrt)
                    {
                        Text = path;
                    }
                }
            }
            else
            {
                // On failure the path returned by LoadAtlPrt still names the file in the log
                // message.
                LogFile.LogErr(string.Format(Common.Resource.Resource1.loadFileFailed,path));
            }
            _listPath.Add(title);
        }
        /// <summary>
        /// The normal pass runs first; if it returns false because GetPrt failed or the password
        /// was refused, the retest pass is skipped. The result of the retest pass is not used.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!SaveProtectFiles(false))
            {
                return;
            }
            if (_RetestPrt)
            {
                this.SaveProtectFiles(true);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 保存高级保护设置
        /// </summary>
        /// <returns></returns>
        public bool SaveProtectFiles(bool bRetestPrt = false)
        {
            // Target path example: with the box checked and a retest pass it is
            // AdvancedProtect\BramedorProtectFiles_R.xml. With the box unchecked and _devID "3", a
            // normal pass gives BramedorProtectFiles3.xml. Create does nothing when the folder
            // already exists.
            string dir = Common.BTS.ConfigDir() + @"\AdvancedProtect";
            DirectoryInfo dInfo = new DirectoryInfo(dir);
            dInfo.Create();
            string path = string.Empty;
            string fileName = "BramedorProtectFiles";
            if (checkBoxApplyAll.Checked)
            {
                if (bRetestPrt)
                {
                    path = dir + @"\" + fileName + "_R" + ".xml";
                }
                else
                {
                    path = dir + @"\" + fileName + ".xml";
                }
            }
            else
            {
                if (bRetestPrt)
                {
                    path = dir + @"\" + fileName + this._devID + "_R" + ".xml";
                }
                else
                {
                    path = dir + @"\" + fileName + this._devID + ".xml";
                }
            }
            StepAtlPrt prt, prtAll;
            // If the control cannot supply values, the method returns false with nothing written,
            // logged or sent.
            if (!_wnd.GetPrt(out prt, out prtAll,bRetestPrt))
            {
                return false;
            }
            //------------------------------------------------
            //获取日志变化信息
            StepAtlPrt lastPrt, lastPrtAll;
            string lastPath;
            // Loads the previous file as the baseline for the diff. If the file exists but cannot
            // be read, the user is warned and empty baselines are used; a missing file also gives
            // empty baselines without a warning. The warning names the target path, while the
            // existence check uses lastPath.
            if (!XmlProtect.LoadAtlPrt(checkBoxApplyAll.Checked, _devID, out lastPrt, out lastPrtAll, out lastPath, bRetestPrt))
            {
                if (System.IO.File.Exists(lastPath))
                {
                    string errInfo = string.Format
                        (Common.Resource.Resource2.
                        loadFileFailedWhenCompare, path,
                        XmlProtect.ErrCode);
                    LogFile.LogErr(errInfo);
                    MessageBox.Show(errInfo);
                    lastPrt = new StepAtlPrt();
                    lastPrtAll = new StepAtlPrt();
                }
                else
                {
                    lastPrt = new StepAtlPrt();
                    lastPrtAll = new StepAtlPrt();
                }
            }
            StepChangeInfo changeInfo = new StepChangeInfo();
            changeInfo.bRetestPrt = bRetestPrt;
            changeInfo.bApplyAll = checkBoxApplyAll.Checked;
            changeInfo.devID = _devID;
            List<ChangeInfoPrt> formDifPrt = new List<ChangeInfoPrt>();
            List<KafkaHelper.ToTOMData> listsendKafkaData = new List<KafkaHelper.ToTOMData>();
            // Changes are collected here and published only after the file write succeeds.
            lastPrt.FindDifference(prt,_sysConfig, ref formDifPrt, ref listsendKafkaData);
            changeInfo.listChangeInfoPrtForm = formDifPrt;
            List<ChangeInfoPrt> capDifPrt = new List<ChangeInfoPrt>();
            List<KafkaHelper.ToTOMData> listsendCapKafkaData = new List<KafkaHelper.ToTOMData>();
            
            // The second set is compared separately and fills its own change and Kafka lists, kept
            // in listChangeInfoPrtCap.
            lastPrtAll.FindDifference(prtAll,_sysConfig , ref capDifPrt, ref listsendCapKafkaData);
            changeInfo.listChangeInfoPrtCap = capDifPrt;
            //------------------------------------------------
            string strUser = string.Empty;
            if (PwdWhenSave)
            {
                // The password is asked on only one pass per Save click: the normal pass, which
                // runs first. On a pass without the check, the log user is empty.
                if (!bRetestPrt)
                {
                    // A refused password returns false before the file is written.
                    if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.PrtSet))
                    {
                        return false;
                    }
                    else
                    {
                        strUser = _client.CurrUserName;
                    }
                }
                
                
            }
            XmlProtect xmlProtect = new XmlProtect();
            // Only the two sets for this pass are written; the retest arguments are null. On a
            // failed write a message is shown, nothing is logged or sent, and execution continues
            // to the end, which returns true.
            if (!xmlProtect.SaveFile(path, prt, prtAll, null,null))
            {
                MessageBox.Show(Common.Resource.Resource.saveFailed);
            }
            else
            {
                // The change record is logged under the user who passed the password check, or
                // with an empty user when no check ran.
                string strInfo = Newtonsoft.Json.JsonConvert.SerializeObject(changeInfo);
                LogAction.WriteLine(LogAction.LogType.highSet, strUser, strInfo);
                // Both lists go out with bUpClass false, so their messages carry upclass "C".
                SendPrtDataToTom(listsendKafkaData, false);
                SendPrtDataToTom(listsendCapKafkaData, false);
                // Shows the success message once per click. With _RetestPrt true the normal pass
                // skips it and the retest pass shows it; with _RetestPrt false only the normal
                // pass runs and shows it.
                if ((bRetestPrt && _RetestPrt) || (!_RetestPrt && !bRetestPrt))
                {
                    MessageBox.Show(Common.Resource.Resource.saveSuccess);
                }
                
            }
            // Reached whether the write succeeded or failed.
            _applyToAllDev = checkBoxApplyAll.Checked;
            return true;
        }

        /// <summary>
        /// 登录后发送高级保护Kafka.
        /// </summary>
        /// <param name="bRetestPrt"></param>
        public void LoginSendAllDataToKAfka(bool bRetestPrt = false)
        {
            // The path is built the same way as in SaveProtectFiles but is used only in the error
            // message; the data itself comes from XmlProtect.LoadAtlPrt.
            string dir = Common.BTS.ConfigDir() + @"\AdvancedProtect";
            DirectoryInfo dInfo = new DirectoryInfo(dir);
            dInfo.Create();
            string path = string.Empty;
            string fileName = "BramedorProtectFiles";
            if (checkBoxApplyAll.Checked)
            {
                if (bRetestPrt)
                {
                    path = dir + @"\" + fileName + "_R" + ".xml";
                }
                else
                {
                    path = dir + @"\" + fileName + ".xml";
                }
            }
            else
            {
                if (bRetestPrt)
                {
                    path = dir + @"\" + fileName + this._devID + "_R" + ".xml";
                }
                else
                {
                    path = dir + @"\" + fileName + this._devID + ".xml";
                }
            }
            StepAtlPrt prt, prtAll;
            string lastPath;
            // The stored values are read from disk rather than from the control, so unsaved edits
            // are not published.
            if (!XmlProtect.LoadAtlPrt(checkBoxApplyAll.Checked, _devID, out prt, out prtAll, out lastPath, bRetestPrt))
            {
                if (System.IO.File.Exists(lastPath))
                {
                    string errInfo = string.Format
                        (Common.Resource.Resource2.
                        loadFileFailedWhenCompare, path,
                        XmlProtect.ErrCode);
                    LogFile.LogErr(errInfo);
                    MessageBox.Show(errInfo);
                    prt = new StepAtlPrt();
                    prtAll = new StepAtlPrt();
                }
                else
                {
                    prt = new StepAtlPrt();
                    prtAll = new StepAtlPrt();
                }
            }
            StepChangeInfo changeInfo = new StepChangeInfo();
            changeInfo.bRetestPrt = bRetestPrt;
            changeInfo.bApplyAll = checkBoxApplyAll.Checked;
            changeInfo.devID = _devID;
            // In ChgeFormation mode the first stored set is published, and in ChgeGrade mode the
            // second. Both go out with bUpClass true, so their messages carry upclass "L".
            if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.ChgeFormation)
            {
                List<KafkaHelper.ToTOMData> listsendKafkaData = new List<KafkaHelper.ToTOMData>();
                prt.GetSendKafkaData(ref listsendKafkaData);
                SendPrtDataToTom(listsendKafkaData, true);
            }
            if(_sysConfig.sysSet.StartModee == SystemSet.StartMode.ChgeGrade)
            {
                List<KafkaHelper.ToTOMData> listsendCapKafkaData = new List<KafkaHelper.ToTOMData>();
                prtAll.GetSendKafkaData(ref listsendCapKafkaData);
                SendPrtDataToTom(listsendCapKafkaData, true);
            }
        }
        /// <summary>
        /// 高级保护切换
        /// </summary>
        /// <param name="index"></param>
        private void AtlPrt_PrtTabSelectChanged(int index)
        {
            try
            {
                // An index with no recorded title, such as the retest tab when only the normal set
                // was loaded, leaves the title unchanged.
                if (index < _listPath.Count)
                {
                    Text = _listPath[index];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 导出高级保护设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the current contents of the control, both the normal and retest sets, into
            // one chosen XML file. The last export folder is kept in BTS.ini under
            // DefaultDir/prtExport. If either GetPrt fails, nothing is written and no message is
            // shown.
            try
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.Filter = "*.xml|*.xml";
                string oldDir = IniFile.ReadDocuments("BTS.ini",
                "DefaultDir", "prtExport", "", 1024);
                if (!string.IsNullOrWhiteSpace(oldDir) &&
                    System.IO.Directory.Exists(oldDir))
                {
                    fileDialog.InitialDirectory = oldDir;
                }
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The folder is remembered as soon as a file is chosen, even if the write
                    // below fails.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir",
                        "prtExport", Path.GetDirectoryName(fileDialog.FileName));
                    string path = fileDialog.FileName;
                    StepAtlPrt formPrt, atlPrt,formPrtAll,atlPrtAll;
                    if (_wnd.GetPrt(out formPrt, out atlPrt, false)&&
                        _wnd.GetPrt(out formPrtAll, out atlPrtAll, true))
                    {
                        XmlProtect xmlProtect = new XmlProtect();
                        if (!xmlProtect.SaveFile(path, formPrt, atlPrt,formPrtAll,atlPrtAll))
                        {
                            MessageBox.Show(Common.Resource.Resource.saveFailed);
                        }
                        else
                        {
                            LogFile.LogHit(path + "导出成功!");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 导入高级保护设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import fills fresh objects from one file and pushes the normal and retest sets into
            // the control. Nothing reaches disk or Kafka until Save is pressed. A failed SetPrt is
            // only logged, and the window title and _listPath stay as they were.
            try
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "*.xml|*.xml";

                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string path = fileDialog.FileName;
                    XmlProtect xmlProtect = new XmlProtect();
                    StepAtlPrt formPrt = new StepAtlPrt();
                    StepAtlPrt atlPrt = new StepAtlPrt();
                    StepAtlPrt formAllPrt = new StepAtlPrt();
                    StepAtlPrt atlAllPrt = new StepAtlPrt();
                    if (xmlProtect.LoadFile(path, ref formPrt, ref atlPrt, ref formAllPrt, ref atlAllPrt))
                    {
                        if (!_wnd.SetPrt(formPrt, atlPrt, false))
                        {
                            LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
                        }
                        if (!_wnd.SetPrt(formAllPrt, atlAllPrt, true))
                        {
                            LogFile.LogErr(Common.Resource.Resource.setPrtFailed);
                        }
                    }
                    else
                    {
                        LogFile.LogHit(path + "导入失败!");
                        MessageBox.Show(string.
                            Format(Common.Resource.Resource1.importFailed, XmlProtect.ErrCode));
                    }

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 发送高级保护字段到kafka
        /// </summary>
        /// <param name="listdata"></param>
        /// <param name="bUpClass"></param>
        public void SendPrtDataToTom(List<KafkaHelper.ToTOMData> listdata,bool bUpClass)
        {
            // Sends nothing unless the mode is ChgeFormation or ChgeGrade and the list has
            // entries. Otherwise it sends one message per entry in DictDevResource, each carrying
            // the whole list with that entry's value as the resource. Every exception is caught
            // and logged.
            try
            {
                //非TM和化成模式不发送Kafak
                if ((_sysConfig.sysSet.StartModee != SystemSet.StartMode.ChgeFormation)&&
                    (_sysConfig.sysSet.StartModee != SystemSet.StartMode.ChgeGrade))
                {
                    return;
                }
                if(listdata ==null||listdata.Count==0)
                {
                    return;
                }
                string up_class = "C";
                if(bUpClass)
                {
                    up_class = "L";
                }
                AutoLine.VersionInfo ver = new AutoLine.VersionInfo();
                System.DateTime ClientDateTime = System.DateTime.Now;
                try
                {
                    // The compile time comes from AutoVersion.BUILD_DATA parsed as yyyy.MM.dd; if
                    // parsing fails, the current time is used and the failure is logged.
                    ClientDateTime = DateTime.ParseExact(AutoVersion.BUILD_DATA, "yyyy.MM.dd", System.Globalization.CultureInfo.CurrentCulture);
                }
                catch (Exception) //此处报错信息不重要，可以忽略所有异常
                {
                    LogFile.LogErr(string.Format("客户端版本字符串{0}转时间异常", AutoVersion.BUILD_DATA));
                    ClientDateTime = System.DateTime.Now;
                }
                foreach(var resoureID in _autoLineConfig.DictDevResource)
                {
                    KafkaHelper.ToTOM toTom = new KafkaHelper.ToTOM();
                    toTom.processesParamKV = new List<KafkaHelper.ToTOMData>();
                    // Timestamps carry milliseconds, for example 2024-01-05 08:30:00.123 for a
                    // send at that moment.
                    toTom.timestamp = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    toTom.compiledatetime = ClientDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    toTom.site = _autoLineConfig.KafkaSite;
                    toTom.resource = resoureID.Value;
                    toTom.userId = _client.UserInfo.UserStr;
                    toTom.edition = this.ProductVersion;
                    toTom.upclass = up_class;
                    toTom.projectName = "BTS";
                    toTom.processesParamKV.AddRange(listdata);
                    // The topic is looked up on each pass of the loop. If no MesKafakMes topic
                    // exists, the method returns on the first pass and nothing is sent.
                    AutoLine.TopicConfig config = _autoLineConfig.ListTopic.Find(p => p.T == KafkaTopic.Type.MesKafakMes);
                    if (config == null)
                    {
                        return;
                    }
                    LogFile.LogHit(string.Format("发送Kafka,URL:{0},Topic:{1},消息:{2}", _autoLineConfig.KafkaUrl,
                        config.Topic, Newtonsoft.Json.JsonConvert.SerializeObject(toTom)));
                    _kafka.SendMeesage(config.Topic, Newtonsoft.Json.JsonConvert.SerializeObject(toTom));
                }
                
            }
            catch (Exception ex) { LogFile.LogErr("SendPrtDataToTom()" + ex.ToString()); }
        }

        /// <summary>
        /// Standard designer disposal: the components container first, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 
        /// <summary>
        /// Designer layout: the panel fills the upper area and anchors on all sides, and the
        /// buttons anchor bottom-right. Load is wired here, so AtlPrtWnd_Load runs when the form is
        /// first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTabCtrl = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.checkBoxApplyAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panelTabCtrl
            // 
            this.panelTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.panelTabCtrl.Location = new System.Drawing.Point(1, 1);
            this.panelTabCtrl.Name = "panelTabCtrl";
            this.panelTabCtrl.Size = new System.Drawing.Size(817, 563);
            this.panelTabCtrl.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(620, 581);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(719, 581);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // checkBoxApplyAll
            // 
            this.checkBoxApplyAll.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxApplyAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxApplyAll.Location = new System.Drawing.Point(22, 576);
            this.checkBoxApplyAll.Name = "checkBoxApplyAll";
            this.checkBoxApplyAll.Size = new System.Drawing.Size(113, 18);
            this.checkBoxApplyAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxApplyAll.TabIndex = 4;
            this.checkBoxApplyAll.Text = "应用到所有设备";
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(521, 581);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(422, 581);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // AtlPrtWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(818, 616);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.panelTabCtrl);
            this.Controls.Add(this.checkBoxApplyAll);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 550);
            this.Name = "AtlPrtWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级保护参数";
            this.Load += new System.EventHandler(this.AtlPrtWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTabCtrl;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxApplyAll;
        #endregion

        /// <summary>
        /// Starts true and is recomputed on Load only when an auto-line configuration is set;
        /// btnSave_Click and SaveProtectFiles read it.
        /// </summary>
        private bool _RetestPrt = true;
        public bool RetestPrt
        {
            get { return _RetestPrt; }
            set { _RetestPrt = value; }
        }

        /// <summary>
        /// 设置保护路径
        /// </summary>
        private List<string> _listPath = new List<string>();
        /// <summary>
        /// 保护路径
        /// </summary>
        public List<string> listPath
        {
            // Returns the current list instance; Load replaces that instance, so a reference
            // obtained before Load does not see the titles.
            get { return _listPath; }

            set { _listPath = value; }
        }
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
    }
}
