/*
 * Collects interface number, base, device code and user id, signs a login request to the MES
 * address and writes the returned employee name into each FixtureStatus in ListFixStatus. On Load
 * the fields are filled from _config. On click they are checked for content, copied back into
 * _config and saved, then posted, and the form closes after the attempt. The caller must set
 * _config before the form loads and ListFixStatus before login, as both are read without null
 * checks. The request is form-encoded as adapterNo, the JSON data string, a millisecond time and
 * identityCode, an MD5 over IdentityCode, data and time.
 */
using AutoLine;
using Common;
using Common.Resource;
using HttpHelper = Common.Helper.HttpHelper;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static Common.Resource.Resource;

namespace BTS
{
    public class UserLogin_ELTENO : Form
    {
        public Dictionary<string, string> DicErrorcode;
        private IContainer components;
        private LimitTextBox txtFactory;
        private Label lblFactory;
        private LimitTextBox txtDevID;
        private Button btnLogin;
        private Label lblDevID;
        private LimitTextBox txtInterfaceNum;
        private Label lblInterfaceNum;
        private LimitTextBox txtUserID;
        private Label lblUserID;
        public AutoLineSysConfig _config { get; set; }
        public SysConfigParam _sysConfig { get; set; }
        public List<FixtureStatus> ListFixStatus { get; set; }
        /// <summary>
        /// 上下料识别的配置文件
        /// </summary>
        public string configFileNameELTENO_Shorting = "ELTENO";
        /// <summary>
        /// RefreshLanguage runs after InitializeComponent so the resource strings replace the
        /// designer's fixed captions.
        /// </summary>
        public UserLogin_ELTENO()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }
        /// <summary>
        /// Texts come from the statically imported Resource strings, with a full-width colon added
        /// to each label.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = login;
            btnLogin.Text = login;
            lblInterfaceNum.Text = InterfaceNumber + "：";
            lblFactory.Text = baseText + "：";
            lblDevID.Text = deviceCode + "：";
            lblUserID.Text = userID + "：";
        }
        #region 菜单
        /// <summary>
        /// An empty field stops here before anything is saved. Because the fields are saved before
        /// the post, they persist even when login fails. The form closes whatever LogInMes returns,
        /// and a failure has already shown a message box.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (!startJudge()) return;
            GetConfig();
            LogInMes();
            this.Close();
        }
        #endregion
        #region 加载页面
        private void UserLogin_ELTENO_Load(object sender, EventArgs e)
        {
            SetConfig();
        }
        #endregion
        #region 用户登录
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <returns></returns>
        private bool LogInMes()
        {
            try
            {

                string httpResult = string.Empty;
                UserInfo userInfo = new UserInfo();
                string time = GetTime();
                var param = new UpData()
                {
                    equipmentCode = txtDevID.Text,
                    employeeNo = txtUserID.Text
                };
                string data = JsonConvert.SerializeObject(param);
                userInfo.adapterNo = txtInterfaceNum.Text;
                userInfo.data = data;
                // The hash input is IdentityCode, data and time joined as one string. With key
                // "K", data {"equipmentCode":"D1","employeeNo":"U1"} and time "T", the input is
                // K{"equipmentCode":"D1","employeeNo":"U1"}T.
                userInfo.identityCode = GetMD5Code(_config.IdentityCode + data + time);
                userInfo.time = time;

                string json = JsonConvert.SerializeObject(userInfo);
                // Reflection turns each UserInfo property into a form field of the same name
                // (adapterNo, identityCode, data, time) using its ToString value; a null property
                // would throw and land in the catch.
                Dictionary<string, string> keyVal = userInfo.GetType().GetProperties()
                    .ToDictionary(p => p.Name, p => p.GetValue(userInfo, null).ToString());
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(json);
                }
                // DebugMode uses a canned success reply instead of posting to MesAddress.
                if (_config.DebugMode)
                {
                    httpResult = "{\"msg\":\"接口调用成功。\",\"result\":{\"employeeName\":\"王小明\",\"createBy\":77770000008844,\"employeePerm\":2,\"equipmentName\":\"中试线负极匀浆1#\",\"employeeNo\":\"EMP001\",\"equipmentId\":\"XG00C0023PR-FJJBJ00035\",\"createDate\":\"2023-07-11 11:20:02\"},\"code\":\"1\"}";
                }
                else
                {
                    httpResult = HttpHelper.HttpPostToJsWeb(_config.MesAddress, keyVal, "application/x-www-form-urlencoded");
                }
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(httpResult);
                }
                Result result = JsonConvert.DeserializeObject<Result>(httpResult);
                // Only code -1 is a failure: the raw reply is shown and UserName is left alone.
                // Any other code counts as success, and a missing result object throws and is
                // reported by the catch.
                if (result.code == -1)
                {
                    MessageBox.Show(httpResult, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    foreach (var item in ListFixStatus)
                    {
                        item.UserName = result.result.employeeName;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including unreadable JSON, is shown, logged and gives false.
                MessageBox.Show(ex.ToString(), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr("LogInMes()" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Returns the 16-byte MD5 of the UTF-8 bytes as 32 lower-case hex characters ("x2" per
        /// byte). On an exception it returns an empty string, which is then sent as identityCode.
        /// </summary>
        private string GetMD5Code(string input)
        {
            string hashString = string.Empty;
            try
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                    byte[] hashBytes = md5.ComputeHash(inputBytes);

                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < hashBytes.Length; i++)
                    {
                        sb.Append(hashBytes[i].ToString("x2"));
                    }
                    hashString = sb.ToString();
                    return hashString;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetMD5Code()" + ex.ToString());
                return hashString;
            }

        }
        /// <summary>
        /// 将当前系统时间转为时间戳
        /// </summary>
        /// <returns></returns>
        private string GetTime()
        {
            // DateTime.Subtract ignores Kind, so the local DateTime.Now minus the UTC epoch counts
            // local wall-clock milliseconds. The cast to long drops the fractional part.
            DateTime dt = DateTime.Now;
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan toNow = dt.Subtract(dtStart);
            return ((long)(toNow.TotalMilliseconds)).ToString();

        }
        #endregion
        #region 启动时校验数据
        /// <summary>
        /// 校验数据
        /// </summary>
        /// <returns></returns>
        private bool startJudge()
        {
            // Fields are checked in on-screen order and only the first empty one is reported; text
            // made only of whitespace counts as empty.
            if (string.IsNullOrWhiteSpace(txtInterfaceNum.Text))
            {
                MessageBox.Show($"{InterfaceNumber} {Resource.cannotBeEmpty}", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtFactory.Text))
            {
                MessageBox.Show($"{Resource.baseText} {Resource.cannotBeEmpty}", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtDevID.Text))
            {
                MessageBox.Show($"{Resource.deviceCode} {Resource.cannotBeEmpty}", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtUserID.Text))
            {
                MessageBox.Show($"{Resource.userID} {Resource.cannotBeEmpty}", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion
        #region 读写配置文件
        /// <summary>
        /// 读取
        /// </summary>
        private void GetConfig()
        {
            // Copies the fields into _config and saves them under configFileNameELTENO_Shorting.
            // A save error is only logged.
            try
            {
                _config.InterfaceNum = txtInterfaceNum.Text;
                _config.Factory = txtFactory.Text;
                _config.DevID = txtDevID.Text;
                _config.UserID = txtUserID.Text;
                AutoLine.AutoLineSysConfig.SaveConfig(_config, configFileNameELTENO_Shorting);

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 写入
        /// </summary>
        private void SetConfig()
        {
            // Runs on Load, so a null _config throws here.
            txtInterfaceNum.Text = _config.InterfaceNum;
            txtFactory.Text = _config.Factory;
            txtDevID.Text = _config.DevID;
            txtUserID.Text = _config.UserID;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: four LimitTextBox fields with labels and the login button. Each box's
        /// TextEncode is read from the form's resources, and the captions set here are replaced by
        /// RefreshLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserLogin_ELTENO));
            this.txtFactory = new LimitTextBox();
            this.lblFactory = new Label();
            this.txtDevID = new LimitTextBox();
            this.btnLogin = new Button();
            this.lblDevID = new Label();
            this.txtInterfaceNum = new LimitTextBox();
            this.lblInterfaceNum = new Label();
            this.txtUserID = new LimitTextBox();
            this.lblUserID = new Label();
            this.SuspendLayout();
            // 
            // txtFactory
            // 
            this.txtFactory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFactory.BackColor = System.Drawing.Color.Gold;
            this.txtFactory.BorderStyle = BorderStyle.FixedSingle;
            this.txtFactory.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFactory.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtFactory.Location = new System.Drawing.Point(121, 89);
            this.txtFactory.Name = "txtFactory";
            this.txtFactory.Size = new System.Drawing.Size(211, 23);
            this.txtFactory.TabIndex = 36;
            this.txtFactory.TextEncode = (Encoding)resources.GetObject("txtFactory.TextEncode");
            // 
            // lblFactory
            // 
            this.lblFactory.AutoSize = true;
            this.lblFactory.Location = new System.Drawing.Point(38, 94);
            this.lblFactory.Name = "lblFactory";
            this.lblFactory.Size = new System.Drawing.Size(68, 17);
            this.lblFactory.TabIndex = 35;
            this.lblFactory.Text = "工厂基地：";
            // 
            // txtDevID
            // 
            this.txtDevID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDevID.BackColor = System.Drawing.Color.Gold;
            this.txtDevID.BorderStyle = BorderStyle.FixedSingle;
            this.txtDevID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevID.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDevID.Location = new System.Drawing.Point(121, 129);
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(211, 23);
            this.txtDevID.TabIndex = 34;
            this.txtDevID.TextEncode = (Encoding)resources.GetObject("txtDevID.TextEncode");
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnLogin.Location = new System.Drawing.Point(95, 237);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(165, 51);
            this.btnLogin.TabIndex = 29;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(38, 134);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(68, 17);
            this.lblDevID.TabIndex = 33;
            this.lblDevID.Text = "设备编码：";
            // 
            // txtInterfaceNum
            // 
            this.txtInterfaceNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtInterfaceNum.BackColor = System.Drawing.Color.Gold;
            this.txtInterfaceNum.BorderStyle = BorderStyle.FixedSingle;
            this.txtInterfaceNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtInterfaceNum.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtInterfaceNum.Location = new System.Drawing.Point(121, 53);
            this.txtInterfaceNum.Name = "txtInterfaceNum";
            this.txtInterfaceNum.Size = new System.Drawing.Size(211, 23);
            this.txtInterfaceNum.TabIndex = 32;
            this.txtInterfaceNum.TextEncode = (Encoding)resources.GetObject("txtInterfaceNum.TextEncode");
            // 
            // lblInterfaceNum
            // 
            this.lblInterfaceNum.AutoSize = true;
            this.lblInterfaceNum.Location = new System.Drawing.Point(38, 58);
            this.lblInterfaceNum.Name = "lblInterfaceNum";
            this.lblInterfaceNum.Size = new System.Drawing.Size(68, 17);
            this.lblInterfaceNum.TabIndex = 31;
            this.lblInterfaceNum.Text = "接口编号：";
            // 
            // txtUserID
            // 
            this.txtUserID.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtUserID.BackColor = System.Drawing.Color.Gold;
            this.txtUserID.BorderStyle = BorderStyle.FixedSingle;
            this.txtUserID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUserID.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUserID.Location = new System.Drawing.Point(121, 169);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(211, 23);
            this.txtUserID.TabIndex = 38;
            this.txtUserID.TextEncode = (Encoding)resources.GetObject("txtUserID.TextEncode");
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(38, 174);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(68, 17);
            this.lblUserID.TabIndex = 37;
            this.lblUserID.Text = "用户编码：";
            // 
            // UserLogin_ELTENO
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 315);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.txtFactory);
            this.Controls.Add(this.lblFactory);
            this.Controls.Add(this.txtDevID);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lblDevID);
            this.Controls.Add(this.txtInterfaceNum);
            this.Controls.Add(this.lblInterfaceNum);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLogin_ELTENO";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new EventHandler(this.UserLogin_ELTENO_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Form body of the login request; its property names become the field names.
        /// </summary>
        [Serializable]
        private class UserInfo
        {
            public string adapterNo { get; set; }
            public string identityCode { get; set; }
            public string data { get; set; }
            public string time { get; set; }
        }
        /// <summary>
        /// Serialized to JSON and sent as UserInfo.data.
        /// </summary>
        [Serializable]
        private class UpData
        {
            public string equipmentCode { get; set; }
            public string employeeNo { get; set; }

        }
        /// <summary>
        /// Login reply; code decides success and result.employeeName feeds UserName.
        /// </summary>
        private class Result
        {

            public string msg { get; set; }
            public int code { get; set; }
            public ResultInfo result { get; set; }

        }
        /// <summary>
        /// Of these fields only employeeName is read here.
        /// </summary>
        [Serializable]
        private class ResultInfo
        {
            public string employeeNo { get; set; }
            public string employeeName { get; set; }
            public string equipmentId { get; set; }
            public string equipmentName { get; set; }
            public string employeePerm { get; set; }
        }
    }
}
