/*
 * Runs a small dialog for one production line that logs an operator in against a remote interface,
 * uploads tray codes per fixture and stores a manual status per device. The caller must assign
 * _config and ListFixStatus before the form loads or a button is pressed, because SetConfig and
 * every handler read them; ListFixStatus is indexed by fixture id minus one. Login calls
 * CallInterface_LoginCheck once for each distinct machine id in _config.FixDevProcessMap and
 * copies each returned login id onto the fixtures mapped to that machine. The OK button first
 * copies grid tray codes into ListFixStatus, then calls CallInterface_GetTaryBarcode per fixture
 * and gathers failures in DicErrorcode. Device statuses are read from and written to ini keys
 * "DevStatus" plus the device id through _autoLine, and all HTTP traffic goes through
 * HttpPostToJsWeb.
 */
using AutoLine;
using Common;
using Common.Resource;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class LoginForm_DALRONO_Shorting : Form
    {
        /// <summary>
        /// Request body for the login check. Formula is never assigned in this form, so with
        /// Newtonsoft's default settings it is sent as "Formula":null.
        /// </summary>
        public class LoginCheckUpload
        {
            public string OperatorId { get; set; }
            public string MoNumber { get; set; }
            public string PassWord { get; set; }
            public string MachineId { get; set; }
            public string Formula { get; set; }
        }
        /// <summary>
        /// Reply of the login check: status must equal the string "true" for success, and result
        /// then carries the login id copied onto fixtures, or the error text shown to the user
        /// otherwise.
        /// </summary>
        public class LoginCheckRes
        {
            public string status { get; set; }
            public string result { get; set; }
            public string testResult { get; set; }
            public List<string> testResultDetails { get; set; }
            public string remark { get; set; }
        }

        /// <summary>
        /// Body posted by CallInterface_LoginCheckLM, holding only user name and password.
        /// </summary>
        public class LogInLM
        {
            public string userName { get; set; }
            public string password { get; set; }
        }
        //登陆返回格式
        public class Result
        {
            /// <summary>
            /// Code 0 means success in CallInterface_LoginCheckLM, and Data then becomes the login
            /// id of the first fixture; on any other code, Message is shown and logged.
            /// </summary>
            public string Data { get; set; }
            public int Code { get; set; }
            public string Message { get; set; }
        }
        //查托盘返回信息格式
        public class GetTaryBarcodeUpload
        {
            /// <summary>
            /// Filled from the first FixDevProcessMap entry whatever the fixture, and TimeStamp
            /// comes from DateTime.Now.ToString(), so its format follows the current culture.
            /// </summary>
            public string MachineId { get; set; }
            public string TimeStamp { get; set; }
            public string MainBarcode { get; set; }
        }
        public class GetTaryBarcodeRes
        {
            public string status { get; set; }
            public string result { get; set; }
            /// <summary>
            /// Typed as object so any JSON shape deserializes; CallInterface_GetTaryBarcode reads
            /// only status and result from this reply.
            /// </summary>
            public object testResult { get; set; }
            public List<BatteryBarcode> testResultDetails { get; set; }
            public string remark { get; set; }
        }
        /// <summary>
        /// One cell entry in the tray reply's detail list, as in the debug reply where each has a
        /// barcode, a step and a result.
        /// </summary>
        public class BatteryBarcode
        {
            public string barcode { get; set; }
            public string step { get; set; }
            public string result { get; set; }
        }

        //线别配置
        public AutoLineSysConfig _config { get; set; }
        public SysConfigParam _sysConfig { get; set; }
        /// <summary>
        /// Per-fixture state indexed by fixture id minus one; SetConfig numbers grid rows from 1 to
        /// TotalFixCount, so the list needs at least TotalFixCount entries or indexing throws.
        /// </summary>
        public List<FixtureStatus> ListFixStatus { get; set; }
        public AutoLine.AutoLine _autoLine { get; set; }

        /// <summary>
        /// Single form instance handed out by GetInstance; _lock below guards its creation.
        /// </summary>
        private static LoginForm_DALRONO_Shorting instance;
        /// <summary>
        /// Name passed to AutoLineSysConfig.SaveConfig when GetConfig writes the entered
        /// credentials.
        /// </summary>
        public string configFileNameDALRONO_Shorting = "DALRONO_Shorting";


        /// <summary>
        /// Recreated on each OK click and keyed by tray code; Add throws on a duplicate key, so two
        /// failing fixtures with the same tray code raise an exception that ends in btnOK_Click's
        /// catch.
        /// </summary>
        public Dictionary<string, string> DicErrorcode;
        private static object _lock = new object();
        public LoginForm_DALRONO_Shorting(AutoLine.AutoLine autoLine)
        {
            // Builds the tabs and grids, then RefreshLanguage replaces their fixed captions with
            // resource strings; _config is not set here.
            InitializeComponent();
            this._autoLine = autoLine;
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }
        /// <summary>
        /// Overwrites every caption, label and column header set in InitializeComponent with the
        /// current resource strings, so it can be called again after the language changes.
        /// </summary>
        public void RefreshLanguage()
        {
            tabLogin.Text = Common.Resource.Resource.login;
            label2.Text = Common.Resource.Resource.pwd + ":";
            btnLogout.Text = Common.Resource.Resource.userLoginout;
            btnLogin.Text = Common.Resource.Resource.login;
            label1.Text = Common.Resource.Resource.workTicket + ":";
            lblOperator.Text = Common.Resource.Resource.account + ":";
            tabtraycode.Text = Common.Resource.Resource.trayCodeConf;

            btnOK.Text = Common.Resource.Resource.ok;
            btndevstatus.Text = Common.Resource.Resource.ok;
            tabChlStatus.Text = Common.Resource.Resource.devStatus;

            lb_formationTips.Text = Common.Resource.Resource.changedConfTip;
            label3.Text = Common.Resource.Resource.changedStatusTip;

            this.Text = Common.Resource.Resource.login;
            this.colFixtrueID.HeaderText = Common.Resource.Resource.FixtureID;
            this.TrayCode.HeaderText = Common.Resource.Resource.TrayNo;

            this.dgvcoldevid.HeaderText = Common.Resource.Resource.deviceCode;
            this.dgvcoldevstatus.HeaderText = Common.Resource.Resource.devStatus;
        }
        public static LoginForm_DALRONO_Shorting GetInstance(AutoLine.AutoLine autoLine)
        {
            // Double-checked creation: the outer test skips the lock in the common case, the inner
            // one stops two threads from both creating a form. A closed (disposed) form is
            // replaced, while a live one is returned even if a different autoLine is passed.
            if (instance == null || instance.IsDisposed)
            {
                lock (_lock)
                {
                    if (instance == null || instance.IsDisposed)
                    {
                        instance = new LoginForm_DALRONO_Shorting(autoLine);
                    }
                }
            }
            return instance;
        }
        private void LoginForm_DALRONO_Shorting_Load(object sender, EventArgs e)
        {
            // Fills the text boxes and both grids from _config and the ini once, when the form
            // first loads.
            SetConfig();
        }
        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops before anything is saved or sent if a field is empty or the line is
                // offline.
                if (!startJudge())
                {
                    return;
                }
                // Saves the entered values before any remote call, so they persist even if a login
                // check then fails.
                GetConfig();
                // Grouping by Item2 yields each machine id once, in order of first appearance; a
                // map of (1,"1"), (2,"1"), (3,"2") gives calls for "1" then "2". A failure stops
                // the loop, but machines already checked keep the login ids written to their
                // fixtures.
                foreach (var item in _config.FixDevProcessMap.GroupBy(x => x.Item2))
                {
                    if (!CallInterface_LoginCheck(item.Key))
                    {
                        return;
                    }
                }

                MessageBox.Show(Common.Resource.Resource.loginSuccess, Common.Resource.Resource.tip, MessageBoxButtons.OK);
                LogFile.LogHit("登录成功！");

                // Only a full success swaps the buttons, so a failed login leaves Login enabled
                // for another try.
                btnLogin.Enabled = false;
                btnLogout.Enabled = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private bool startJudge()
        {
            // Checks run in order and the first failure shows one message; the offline check comes
            // last, so empty fields are reported before offline mode.
            if (string.IsNullOrWhiteSpace(txtOperatorId.Text))
            {
                MessageBox.Show(Common.Resource.Resource.account + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                MessageBox.Show(Common.Resource.Resource.pwd + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The work order is required only while its box is visible.
            if (string.IsNullOrWhiteSpace(txtMoNumber.Text) && txtMoNumber.Visible == true)
            {
                MessageBox.Show(Common.Resource.Resource.workTicket + " " + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (_config.IsOfflineMode)
            {
                MessageBox.Show(Common.Resource.Resource.loginInvaild, Common.Resource.Resource.loginFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr("当前为离线模式，登录无效");
                return false;
            }
            return true;
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears LoginID on every fixture; the per-machine entries in DicdevMaploginid are
                // left as they are.
                foreach (var item in ListFixStatus)
                {
                    item.LoginID = "";
                }
                // The saved configuration still holds the old values until GetConfig runs on the
                // next login.
                txtOperatorId.Text = "";
                txtMoNumber.Text = "";
                txtPassword.Text = "";

                MessageBox.Show(Common.Resource.Resource.accountLoggedOut, Common.Resource.Resource.tip, MessageBoxButtons.OK);
                LogFile.LogHit("登录id已注销！");

                btnLogin.Enabled = true;
                btnLogout.Enabled = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        //获取当前配置参数
        private void GetConfig()
        {
            try
            {
                // Copies account, work order and password into _config and writes it to the named
                // file; a save error is only logged, so the login continues.
                _config.Operator_DALRONO_Shorting = txtOperatorId.Text;
                _config.MoNumber_DALRONO_Shorting = txtMoNumber.Text;
                _config.Password_DALRONO_Shorting = txtPassword.Text;

                AutoLineSysConfig.SaveConfig(_config, configFileNameDALRONO_Shorting);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        //加载保存的配置参数
        private void SetConfig()
        {
            try
            {
                // Restores the fields last saved by GetConfig.
                txtOperatorId.Text = _config.Operator_DALRONO_Shorting;
                txtMoNumber.Text = _config.MoNumber_DALRONO_Shorting;
                txtPassword.Text = _config.Password_DALRONO_Shorting;

                // Each value of the status description map is added as a set of choices for the
                // status combo column.
                foreach (var item in AutoLine.AutoLine.DALRONODevManualStatusDescript)
                {
                    dgvcoldevstatus.Items.AddRange(item.Value);
                }

                // Rows are numbered from 1, and these numbers are the fixture ids later used as
                // ListFixStatus[fixid - 1].
                for (int i = 1; i <= _config.TotalFixCount; i++)
                {
                    dataGridViewTestSet.Rows.Add();
                    dataGridViewTestSet.Rows[dataGridViewTestSet.RowCount - 1].Cells[colFixtrueID.Name].Value = i;
                }

                //插入设备状态
                foreach (var item in _config.FixDevProcessMap.GroupBy(x => x.Item2))
                {
                    dataGridViewDevStatus.Rows.Add();
                    DataGridViewRow row = dataGridViewDevStatus.Rows[dataGridViewDevStatus.RowCount - 1];
                    row.Cells[dgvcoldevid.Name].Value = item.Key;
                    // Reads the same ini key that SaveDataGridView_DevStatus writes; a blank or
                    // missing entry shows Normal. A value not among the combo items makes the grid
                    // raise its DataError event.
                    string devstatus = _autoLine.ReadIniStr(string.Format("DevStatus{0}", item.Key), "");
                    if (!string.IsNullOrWhiteSpace(devstatus))
                    {
                        row.Cells[dgvcoldevstatus.Index].Value = devstatus;
                    }
                    else
                    {
                        row.Cells[dgvcoldevstatus.Index].Value = Common.Resource.Resource.Normal;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the offline check, so tray codes reach ListFixStatus even when the
                // upload is refused.
                SaveDataGridView();
                if (_config.IsOfflineMode)
                {
                    MessageBox.Show(Common.Resource.Resource.uploadTraycodeInvaild, Common.Resource.Resource.uploadFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr("当前为离线模式，上传托盘码无效");
                    return;
                }

                DicErrorcode = new Dictionary<string, string>();
                string errormessage = string.Empty;

                foreach (DataGridViewRow row in dataGridViewTestSet.Rows)
                {
                    // Rows with no tray code are skipped and never sent.
                    if (row.Cells[colFixtrueID.Name].Value == null || row.Cells[TrayCode.Name].Value == null)
                    {
                        continue;
                    }
                    int fixid = int.Parse(row.Cells[colFixtrueID.Name].Value.ToString());
                    if (row.Cells[TrayCode.Name].Value != null)
                    {
                        // A fixture without a login id ends the whole loop with a message; uploads
                        // already made for earlier rows stay done, and failures already gathered
                        // in DicErrorcode are not shown.
                        if (!string.IsNullOrEmpty(ListFixStatus[fixid - 1].LoginID))
                        {
                            // A failed upload is already recorded in DicErrorcode, so the loop
                            // moves on to the next fixture.
                            if (!CallInterface_GetTaryBarcode(fixid))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            MessageBox.Show(Common.Resource.Resource.loginIdEmpty, Common.Resource.Resource.uploadFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            LogFile.LogErr("没有登录id，上传失败");
                            return;
                        }
                    }
                }
                // Each failure becomes one line such as "托盘 T01 reason;\n", all shown together in
                // one message.
                if (DicErrorcode.Count != 0)
                {
                    foreach (var item in DicErrorcode)
                    {
                        errormessage = errormessage + "托盘 " + item.Key + " " + item.Value + ";\n";
                    }
                    MessageBox.Show(errormessage, Common.Resource.Resource.uploadFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Common.LogFile.LogErr("上传失败：" + errormessage);
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.traycodeUploadSuccess, Common.Resource.Resource.tip, MessageBoxButtons.OK);
                    Common.LogFile.LogHit("托盘码上传成功！");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnOK_Click函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Public so other code can push the grid's tray codes into ListFixStatus; rows without a
        /// tray code keep the fixture's previous code, and any exception is only logged.
        /// </summary>
        public void SaveDataGridView()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewTestSet.Rows)
                {
                    if (row.Cells[colFixtrueID.Name].Value == null || row.Cells[TrayCode.Name].Value == null)
                    {
                        continue;
                    }
                    int fixid = int.Parse(row.Cells[colFixtrueID.Name].Value.ToString());
                    if (row.Cells[TrayCode.Name].Value != null)
                    {
                        ListFixStatus[fixid - 1].TrayCode = row.Cells[TrayCode.Name].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", ex.ToString()));
            }
        }

        private void btndevstatus_Click(object sender, EventArgs e)
        {
            try
            {
                // A false return means at least one row failed to save; rows before it are already
                // written.
                if (!SaveDataGridView_DevStatus())
                {
                    MessageBox.Show(Common.Resource.Resource.changeDevStatusConfFail, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show(Common.Resource.Resource.modifySuccess, Common.Resource.Resource.tip, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btndevstatus_Click函数异常:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Writes each device row's chosen status to the ini; a row whose status cell is null
        /// throws in ToString, which returns false. Returns true only when every row is written.
        /// </summary>
        public bool SaveDataGridView_DevStatus()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewDevStatus.Rows)
                {
                    if (row.Cells[dgvcoldevid.Name].Value != null)
                    {
                        int devid = int.Parse(row.Cells[dgvcoldevid.Name].Value.ToString());
                        string devstatus = row.Cells[dgvcoldevstatus.Index].Value.ToString();
                        _autoLine.WriteIni(string.Format("DevStatus{0}", devid), devstatus);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveDataGridView_DevStatus函数异常:{0}", ex.ToString()));
                return false;
            }
        }

        //调用接口：参数OperatorId MoNumber PassWord
        private bool CallInterface_LoginCheck(string MachineId)
        {
            try
            {
                // Two bodies are built: the real one is posted, and the copy with the password
                // masked is only logged.
                string strJson = JsonConvert.SerializeObject(new LoginCheckUpload
                {
                    OperatorId = this.txtOperatorId.Text,
                    MoNumber = this.txtMoNumber.Text,
                    PassWord = this.txtPassword.Text,
                    MachineId = MachineId,
                });
                string strLogJson = JsonConvert.SerializeObject(new LoginCheckUpload
                {
                    OperatorId = this.txtOperatorId.Text,
                    MoNumber = this.txtMoNumber.Text,
                    PassWord = "******",
                    MachineId = MachineId,
                });

                // Looks up the address by the LoginCheck key; a missing key throws and ends in the
                // catch below.
                string interfaceAddress = _config.DALRONO_ShortingInterfaceAddress[MiniCellConfig.DALRONO_ShortingDevRemark.LoginCheck];
                string postresult = string.Empty;
                LogFile.LogHit(string.Format("调用接口LoginCheck() 上传参数为{0}", strLogJson));

                // Debug mode skips the network and uses a fixed reply whose result differs for
                // machines "1", "2" and "3" (123, 456, 789), so their fixtures get distinct login
                // ids; any other machine gets 123456.
                if (_config.DebugMode)
                {
                    postresult = "{\"status\":\"true\",\"result\":\"123456\",\"testResult\":\"上传成功\",\"testResultDetails\":\"\",\"remark\":\"\"}";
                    if (MachineId == "1")
                    {
                        postresult = "{\"status\":\"true\",\"result\":\"123\",\"testResult\":\"上传成功\",\"testResultDetails\":\"\",\"remark\":\"\"}";
                    }
                    else if (MachineId == "2")
                    {
                        postresult = "{\"status\":\"true\",\"result\":\"456\",\"testResult\":\"上传成功\",\"testResultDetails\":\"\",\"remark\":\"\"}";
                    }
                    else if (MachineId == "3")
                    {
                        postresult = "{\"status\":\"true\",\"result\":\"789\",\"testResult\":\"上传成功\",\"testResultDetails\":\"\",\"remark\":\"\"}";
                    }
                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        postresult = HttpPostToJsWeb(interfaceAddress, strJson);
                    }
                }
                // HttpPostToJsWeb returns an empty string on error, which deserializes to null, so
                // reading status throws and the catch shows the exception as a login failure.
                var jsresult = JsonConvert.DeserializeObject<LoginCheckRes>(postresult);

                LogFile.LogHit(string.Format("接口LoginCheck() 返回值为{0}", postresult));

                // Exact string match: "True" or a missing status counts as failure.
                if (jsresult.status == "true")
                {

                    // Each fixture mapped to this machine gets the id in its per-machine
                    // dictionary and as LoginID. A fixture mapped to machines "1" and "2" ends
                    // with LoginID 456 in debug mode, since the later machine overwrites it.
                    for (int i = 0; i < _config.FixDevProcessMap.Count; i++)
                    {
                        if (_config.FixDevProcessMap[i].Item2 == MachineId)
                        {
                            if (!ListFixStatus[_config.FixDevProcessMap[i].Item1 - 1].DicdevMaploginid.ContainsKey(MachineId))
                            {
                                ListFixStatus[_config.FixDevProcessMap[i].Item1 - 1].DicdevMaploginid.Add(MachineId, jsresult.result);
                            }
                            else
                            {
                                ListFixStatus[_config.FixDevProcessMap[i].Item1 - 1].DicdevMaploginid[MachineId] = jsresult.result;
                            }
                            ListFixStatus[_config.FixDevProcessMap[i].Item1 - 1].LoginID = jsresult.result;
                        }

                    }
                }
                else
                {
                    MessageBox.Show(jsresult.result, Common.Resource.Resource.loginFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(string.Format("登录失败：{0}", jsresult.result));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CallInterface_LoginCheck函数异常:{0}", ex.ToString()));
                MessageBox.Show(ex.ToString(), Common.Resource.Resource.loginFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Posts only user name and password to the same LoginCheck address; success writes the
        /// returned Data and the current time to the first fixture only.
        /// </summary>
        private bool CallInterface_LoginCheckLM()
        {
            try
            {
                string strJson = JsonConvert.SerializeObject(new LogInLM
                {
                    userName = txtOperatorId.Text,
                    password = txtPassword.Text,
                });
                string strLogJson = JsonConvert.SerializeObject(new LogInLM
                {
                    userName = txtOperatorId.Text,
                    password = "******",
                });

                string interfaceAddress = _config.DALRONO_ShortingInterfaceAddress[MiniCellConfig.DALRONO_ShortingDevRemark.LoginCheck];
                string postresult = string.Empty;
                LogFile.LogHit(string.Format("调用接口Login() 上传参数为{0}", strLogJson));

                // Debug mode uses a fixed reply with Code 0 instead of the network.
                if (_config.DebugMode)
                {
                    postresult = "{\"Data\":\"eyJhbGciOiJIUzI1NiIsInR5cCI6IkpXVCJ9.eyJodHRwOi8vc2NoZW1hcy5taWNyb3NvZnQuY2 \",\"Code\":0,\"Message\":null}";

                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        postresult = HttpPostToJsWeb(interfaceAddress, strJson);
                    }
                }
                var jsresult = JsonConvert.DeserializeObject<Result>(postresult);

                LogFile.LogHit(string.Format("接口Login() 返回值为{0}", postresult));

                if (jsresult.Code == 0)
                {
                    ListFixStatus[0].LoginID = jsresult.Data;
                    ListFixStatus[0].LoginTime = DateTime.Now;
                }
                else
                {
                    MessageBox.Show(jsresult.Message, Common.Resource.Resource.loginFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(string.Format("登录失败：{0}", jsresult.Message));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CallInterface_LoginCheckLM()" + ex.ToString());
                MessageBox.Show(ex.ToString(), Common.Resource.Resource.loginFail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //调用接口：设置托盘参数
        private bool CallInterface_GetTaryBarcode(int fixid)
        {
            try
            {
                // The tray code is read from ListFixStatus, so SaveDataGridView must run first, as
                // btnOK_Click does.
                string strJson = JsonConvert.SerializeObject(new GetTaryBarcodeUpload
                {
                    MachineId = _config.FixDevProcessMap[0].Item2,
                    TimeStamp = DateTime.Now.ToString(),
                    MainBarcode = ListFixStatus[fixid - 1].TrayCode,
                });

                string interfaceAddress = _config.DALRONO_ShortingInterfaceAddress[MiniCellConfig.DALRONO_ShortingDevRemark.GetTaryBarcode];
                string postresult = string.Empty;
                LogFile.LogHit(string.Format("调用接口GetTaryBarcode() 上传参数为{0}", strJson));

                // Debug mode uses a fixed successful reply listing three cells.
                if (_config.DebugMode)
                {
                    postresult = "{\"status\":\"true\",\"result\":\"123456\",\"testResult\":\"上传成功\",\"testResultDetails\":[{\"barcode\":\"cell123\",\"step\":\"1\",\"result\":\"0\"},{\"barcode\":\"cell1234\",\"step\":\"2\",\"result\":\"0\"},{\"barcode\":\"cell12345\",\"step\":\"3\",\"result\":\"0\"}],\"remark\":\"\"}";
                }
                else
                {
                    using (new FuncTime("HttpPostToJsWeb", 5000, true))
                    {
                        postresult = HttpPostToJsWeb(interfaceAddress, strJson);
                    }
                }
                var jsresult = JsonConvert.DeserializeObject<GetTaryBarcodeRes>(postresult);

                LogFile.LogHit(string.Format("接口GetTaryBarcode() 返回值为{0}", postresult));

                // Only the exact string "false" counts as failure; any other status, including a
                // missing one, returns true.
                if (jsresult.status == "false")
                {
                    DicErrorcode.Add(ListFixStatus[fixid - 1].TrayCode, jsresult.result);
                    LogFile.LogErr(string.Format("上传失败：{0}", jsresult.result));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CallInterface_GetTaryBarcode函数异常:{0}", ex.ToString()));
                // An exception records its text for the tray code, so it appears in btnOK_Click's
                // combined message.
                DicErrorcode.Add(ListFixStatus[fixid - 1].TrayCode, ex.ToString());
                return false;
            }
        }

        #region 调用接口
        //发送到jsweb网页，仅网页能接收到
        private string HttpPostToJsWeb(string url, string body)
        {
            // Posts the JSON as the single form field jsonData, UTF-8 encoded, and returns the
            // whole reply body; any exception is logged and an empty string is returned.
            try
            {
                lock (new object())
                {
                    string strPostData = "jsonData=";
                    System.Net.HttpWebRequest request = System.Net.WebRequest.Create(url) as System.Net.HttpWebRequest;
                    request.Method = "Post";// GET	POST
                    request.ContentType = "application/x-www-form-urlencoded";
                    byte[] payload;
                    // Only %, & and +, which form decoding changes, are escaped; the rest of the
                    // JSON is sent as it is.
                    payload = System.Text.Encoding.UTF8.GetBytes(strPostData + body.Replace("%", "%25").Replace("&", "%26").Replace("+", "%2B"));
                    // The length is the byte count, not the character count: two Chinese
                    // characters are six UTF-8 bytes.
                    request.ContentLength = payload.Length;
                    System.IO.Stream writer = request.GetRequestStream();
                    writer.Write(payload, 0, payload.Length);
                    writer.Close();
                    System.Net.HttpWebResponse response;
                    // GetResponse throws WebException for an error status, which lands in the
                    // catch and yields an empty string.
                    response = request.GetResponse() as System.Net.HttpWebResponse;
                    System.IO.Stream s;
                    s = response.GetResponseStream();
                    string strValue = "";
                    // The reply is decoded as UTF-8 whatever charset the server states.
                    System.IO.StreamReader Reader = new System.IO.StreamReader(s, System.Text.Encoding.UTF8);
                    strValue = Reader.ReadToEnd();
                    return strValue;
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr("上传报警信息日志码给JSWeb异常：" + e.Message);

                return "";
            }
        }
        #endregion
    }
}
