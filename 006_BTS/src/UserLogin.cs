/*
 * Shows a login or password-confirmation dialog and checks the typed user name and password along
 * one of three paths, chosen by the configured authority type and the concrete client class. A
 * Client sends a permission request packet and is handed the form itself. A Client9 runs a direct
 * SQL lookup on its server through LoginWithSql. NetWareSys queries a separate authority database
 * and also builds per-channel permissions. A successful login closes the dialog with
 * DialogResult.OK, which the static CheckPwd helpers turn into a bool. Static savedUser/savedPwd
 * carry the last good credentials across instances, and DicLastPwd in the shared system settings
 * optionally keeps them per server.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using Network;
using Common;
using Resource = Common.Resource;
using BTSCS;

namespace BTS
{
    public partial class UserLogin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection passed to the constructor. Its runtime type (Client or Client9) selects the
        /// login path, and the SQL paths report success to it through SetUserLoginSuccess.
        /// </summary>
        private IClient _client;
        /// <summary>
        /// Static, so every dialog in the process shares them. OnLoginSuccess and SaveLoginInfo
        /// write them, and PwdChange_Load reads them to offer reuse without typing.
        /// </summary>
        private static string savedUser = null;
        private static string savedPwd = null;
        /// <summary>
        /// Set by the shared KeyDown handler on Ctrl+V in swipe mode. The next TextChanged of
        /// txtPwd empties the box and clears the flag, so pasted text does not stay. Because the
        /// handler is also wired to txtUseName and the form, Ctrl+V there also empties the next
        /// password change.
        /// </summary>
        private bool bCtrlV = false;//粘贴操作

        public IClient Client
        {
            get
            {
                return _client;
            }
        }

        /// <summary>
        /// Reads and writes the text box directly, with no trimming.
        /// </summary>
        public string UserName
        {
            get
            {
                return txtUseName.Text;
            }
            set
            {
                txtUseName.Text = value;
            }
        }

        /// <summary>
        /// Login titles the form as a user login. CheckPwd titles it as a confirmation and lets
        /// PwdChange_Load lock a prefilled user name.
        /// </summary>
        public enum type
        {
            Login = 0,
            CheckPwd = 1,
        }
        private type _t;
        /// <summary>
        /// When true, the CheckPwd lock on the user name is skipped, so a different user can
        /// confirm. CheckPwd sets it when SendFire is among the requested actions.
        /// </summary>
        private bool _bFire = false;

        public bool bFire
        {
            get { return _bFire; }
            set { _bFire = value; }
        }
        public type LoginType
        {
            get
            {
                return _t;
            }
        }
        /// <summary>
        /// Actions the caller asked to authorize. The constructor creates it empty and CheckPwd
        /// fills it before the dialog is shown.
        /// </summary>
        public List<UserManager.type> PopedomTypeList { get; set; }
        /// <summary>
        /// 密码验证
        /// </summary>
        /// <param name="action">None表示仅仅当前用户校验，不考虑权限。否则判断用户是否有对应操作权限</param>
        public static bool CheckPwd(IClient iclient, SysConfigParam sysConfig, UserLogin.type t, UserManager.type action)
        {
            // None produces an empty list, which the list overload treats as an identity check
            // only; any other action becomes a one-element list.
            List<UserManager.type> tlist = new List<UserManager.type>();
            if (action != UserManager.type.None)
            {
                tlist.Add(action);
            }

            return CheckPwd(iclient, sysConfig, t, tlist);
        }


        /// <summary>
        /// 密码验证
        /// </summary>
        /// <param name="listAction">listAction 为空时，表示仅仅当前用户校验，不考虑权限。否则判断用户是否有列表里的任一操作权限</param>
        public static bool CheckPwd(IClient iclient, SysConfigParam sysConfig, UserLogin.type t, List<UserManager.type> listAction)
        {
            // A null client returns false without showing any dialog.
            if (null == iclient)
            {
                return false;
            }
            // Prefills the current user's name, decoded from the UserInfo bytes. The constructor
            // only applies it when the client already has a logged-in user.
            UserLogin f = new UserLogin(iclient, Common.StrChg.ByteToStr(iclient.UserInfo.User, true), t, sysConfig);
            // SendFire keeps the user name editable, and FireAlarmIgnore keeps the dialog above
            // other windows.
            if (listAction.Contains(UserManager.type.SendFire))
            {
                f.bFire = true;
            }
            if (listAction.Contains(UserManager.type.FireAlarmIgnore))
            {
                f.TopMost = true;
            }
            f.PopedomTypeList.AddRange(listAction);
            // Blocks until the dialog closes. Only OnLoginSuccess sets OK; Cancel, the title-bar
            // close and OnLoginFailed all lead to false.
            DialogResult ret = f.ShowDialog();
            // Disposed here: under Mono a message box shown by the dialog stays in its OwnedForms, and a finalized
            // pair lays the dialog out on the finalizer thread with fonts already freed (the client ends).
            f.Dispose();
            if (ret != DialogResult.OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// client must not be null, because IsUserLogin is read without a check.
        /// InitializeComponent must run before the lines that touch controls, and _t must be set
        /// before RefreshLanguage, because the title depends on it.
        /// </summary>
        public UserLogin(IClient client, string strUserName, type t, SysConfigParam sysConfig)
        {
            InitializeComponent();
            _client = client;
            if (client.IsUserLogin)
            {
                this.txtUseName.Text = strUserName;
            }
            _t = t;
            _sysConfig = sysConfig;
            this.Icon = ProgramImage.Icon;

            PopedomTypeList = new List<UserManager.type>();

            RefreshLanguage();
        }
        /// <summary>
        /// Replaces the designer's fixed captions with localized resource strings, and picks the
        /// title from _t.
        /// </summary>
        private void RefreshLanguage()
        {

            if (_t == type.CheckPwd)
            {
                this.Text = Common.Resource.Resource.confirm;
            }
            else
            {
                this.Text = Common.Resource.Resource.userLogin;
            }
            this.lblUserName.Text = Resource.Resource.userName;
            this.lblPwd.Text = Resource.Resource.pwd;
            this.checkBoxShowPwd.Text = Resource.Resource.showPwd;
            this.btnOK.Text = Resource.Resource.ok;
            this.btnCancel.Text = Resource.Resource.cancel;
            this.checkBoxRemeberLastPwd.Text = Resource.Resource.remeberLastPwd;

        }
        private void UserLogin_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Runs once when the dialog first shows. The order of steps matters. The lock check sees
        /// the prefilled name first. Debug auto-login follows, then remembered credentials are
        /// loaded, then the saved-credential prompt is offered, and swipe restrictions are applied
        /// last.
        /// </summary>
        private void PwdChange_Load(object sender, EventArgs e)
        {
            // In confirmation mode a prefilled name is locked so the current user must confirm. A
            // blank name, or bFire, leaves it editable.
            if (type.CheckPwd == _t && !string.IsNullOrWhiteSpace(txtUseName.Text) && !_bFire)
            {
                txtUseName.ReadOnly = true;
            }
            this.txtPwd.Focus();
            // In debug mode this submits a fixed admin login with no user input. It goes through
            // the same Client packet or Client9 SQL path that OnOK uses.
            if (TestSimuIni.IsBTSClientDebug() || TestSimuIni.IsDeBugMode())
            {

                PacketGetPopedom pack = new PacketGetPopedom();
                PacketGetPopedom.UserInfo userinfo = new PacketGetPopedom.UserInfo();
                userinfo.OperateType = PacketGetPopedom.UserInfo.type.loginSys;
                userinfo.User = StrChg.StrToByte("admin");
                userinfo.Pwd = StrChg.StrToByte("DEBUG_PASSWORD");

                pack.ListGetUserInfo.Add(userinfo);

                if (_client is Client)
                {
                    (_client as Client).SendGetPopedom(pack, this);
                }
                else if (_client is Client9)
                {
                    string strMsg = string.Empty;
                    if (LoginWithSql(_client, "admin", "DEBUG_PASSWORD", ref strMsg))
                    {
                        OnLoginSuccess();
                    }
                    else if (!string.IsNullOrWhiteSpace(strMsg))
                    {
                        MessageBox.Show(strMsg, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }

            // The key is built the same way as in OnOK. NetWareSys uses the authority IP;
            // otherwise it uses the server IP, with Client9.EndTag9s appended for Client9. A
            // Client and a Client9 on the same IP therefore keep separate entries, and a blank key
            // loads nothing.
            if (_sysConfig.sysSet.AllowRemberLastPwd)
            {
                this.checkBoxRemeberLastPwd.Visible = true;
                string strKey = string.Empty;
                if (_sysConfig.Authority == SysConfigParam.AuthorityType.NetWareSys)
                {
                    strKey = _sysConfig.AuthorityIP;
                }
                else if (_client != null)
                {
                    strKey = _client.SvrIP;
                    if (_client is Client9)
                    {
                        strKey += Client9.EndTag9s;
                    }
                }
                if (!string.IsNullOrWhiteSpace(strKey) && _sysConfig.sysSet.DicLastPwd.ContainsKey(strKey))
                {
                    this.txtUseName.Text = _sysConfig.sysSet.DicLastPwd[strKey].Item1;
                    this.txtPwd.Text = _sysConfig.sysSet.DicLastPwd[strKey].Item2;
                    checkBoxRemeberLastPwd.Checked = true;
                }

                // Makes room for the checkbox, which sits at y=107. The OK and Cancel buttons are
                // anchored to the bottom, so they move from y=130 to 155.
                this.Height += 25;
            }
            else
            {
                this.checkBoxRemeberLastPwd.Visible = false;
            }

            // With a user already logged in and the setting enabled, the user is asked once. Yes
            // fills the static credentials and submits immediately. No closes the dialog, so
            // CheckPwd returns false.
            if (_client.IsUserLogin && _sysConfig.sysSet.ImprotantCtrlNoNeedPwd && !string.IsNullOrWhiteSpace(savedUser) && !string.IsNullOrWhiteSpace(savedPwd))
            {
                if (System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.SureToOperate, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.txtUseName.Text = savedUser;
                    this.txtPwd.Text = savedPwd;
                    OnOK();
                }
                else
                {
                    this.Close();
                }
            }
            // In swipe mode, clipboard shortcuts are disabled on the password box. This works
            // together with the Ctrl+V flag in KeyDown.
            if (BCATLPasswordTimeLimit())
            {
                txtPwd.ShortcutsEnabled = false;
            }
        }


        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxShowPwd.Checked)
            {
                // '\0' turns masking off, so the password is shown as plain text.
                txtPwd.PasswordChar = '\0';
            }
            else
            {
                txtPwd.PasswordChar = '*';
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOK();
        }
        /// <summary>
        /// Shared by the OK button, the Enter key, the saved-credential prompt and nothing else.
        /// The remember-password key is computed first so each branch can update DicLastPwd with
        /// it.
        /// </summary>
        private void OnOK()
        {
            string strKey = string.Empty;
            if (_sysConfig.Authority == SysConfigParam.AuthorityType.NetWareSys)
            {
                strKey = _sysConfig.AuthorityIP;
            }
            else if (_client != null)
            {
                strKey = _client.SvrIP;
                if (_client is Client9)
                {
                    strKey += Client9.EndTag9s;
                }
            }
            // Runs before the empty checks, so in swipe mode a blank user name can be filled from
            // the typed password first.
            GetUserByPassward(strKey);
            // NetForeSys does nothing when there is no client. Authority types other than
            // NetForeSys and NetWareSys also make OK do nothing.
            if (_sysConfig.Authority == SysConfigParam.AuthorityType.NetForeSys)
            {
                if (_client != null)
                {
                    if (string.IsNullOrWhiteSpace(txtUseName.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(Resource.Resource.userNameEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtPwd.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(Resource.Resource.pwdEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The form is passed to SendGetPopedom, and the reply is not awaited here. The
                    // remembered entry is saved or removed as soon as the packet is sent.
                    if (_client is Client)
                    {
                        PacketGetPopedom pack = new PacketGetPopedom();
                        PacketGetPopedom.UserInfo userinfo = new PacketGetPopedom.UserInfo();
                        userinfo.OperateType = PacketGetPopedom.UserInfo.type.loginSys;
                        userinfo.User = StrChg.StrToByte(txtUseName.Text);
                        userinfo.Pwd = StrChg.StrToByte(txtPwd.Text);
                        pack.ListGetUserInfo.Add(userinfo);
                        (_client as Client).SendGetPopedom(pack, this);
                        if (checkBoxRemeberLastPwd.Checked)
                        {
                            // The indexer adds the entry or overwrites it, so each server key
                            // holds one user/password pair.
                            _sysConfig.sysSet.DicLastPwd[strKey] = new Tuple<string, string>(txtUseName.Text, txtPwd.Text);
                        }
                        else
                        {
                            if (_sysConfig.sysSet.DicLastPwd.ContainsKey(strKey))
                            {
                                _sysConfig.sysSet.DicLastPwd.Remove(strKey);
                            }
                        }
                    }
                    else if (_client is Client9)
                    {
                        // LoginWithSql fills strMsg on every failure with a live client.
                        // DicLastPwd is updated after the attempt whether or not it succeeded.
                        string strMsg = string.Empty;
                        if (LoginWithSql(_client, txtUseName.Text, txtPwd.Text, ref strMsg))
                        {
                            OnLoginSuccess();
                        }
                        else if (!string.IsNullOrWhiteSpace(strMsg))
                        {
                            MessageBox.Show(strMsg, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        if (checkBoxRemeberLastPwd.Checked)
                        {
                            _sysConfig.sysSet.DicLastPwd[strKey] = new Tuple<string, string>(txtUseName.Text, txtPwd.Text);
                        }
                        else
                        {
                            if (_sysConfig.sysSet.DicLastPwd.ContainsKey(strKey))
                            {
                                _sysConfig.sysSet.DicLastPwd.Remove(strKey);
                            }
                        }
                    }
                }
            }
            else if (_sysConfig.Authority == SysConfigParam.AuthorityType.NetWareSys)
            {
                if (string.IsNullOrWhiteSpace(txtUseName.Text))
                {
                    System.Windows.Forms.MessageBox.Show(Resource.Resource.userNameEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtPwd.Text))
                {
                    System.Windows.Forms.MessageBox.Show(Resource.Resource.pwdEmpty, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                PacketGetPopedomResp.UGroupInfo ugroup = new PacketGetPopedomResp.UGroupInfo();
                PacketGetPopedomResp.UserInfo user = new PacketGetPopedomResp.UserInfo();

                // The authority database uses table user_info and column PASSWORD. Both values are
                // escaped by SqlEscape before they are embedded in the query.
                string sqlStr = "SELECT * FROM user_info WHERE user_name='" + SqlEscape(txtUseName.Text) + "' AND PASSWORD='" + SqlEscape(txtPwd.Text) + "';";
                DataView dv = MySqlHelper.Execute(_sysConfig.AuthorityIP, sqlStr, false);
                // A null view means the query could not be run at all, which is reported as a
                // permission-server failure rather than as a wrong password.
                if (dv == null)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.Resource.FailedPermissionServe, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (dv.Count > 0)
                {
                    string strUserName = Sql.ParseStr(dv, 0, "user_name");
                    string strPhone = Sql.ParseStr(dv, 0, "password");
                    string strGroupName = Sql.ParseStr(dv, 0, "group_name");
                    string strRemark = Sql.ParseStr(dv, 0, "remark");
                    // Encoding.ASCII replaces any non-ASCII character with '?', so these byte
                    // fields only keep ASCII names exactly.
                    user.User = System.Text.Encoding.ASCII.GetBytes(strUserName);
                    user.Pwd = System.Text.Encoding.ASCII.GetBytes(strPhone);
                    user.UserGroup = System.Text.Encoding.ASCII.GetBytes(strGroupName);
                    user.Mark = System.Text.Encoding.ASCII.GetBytes(strRemark);

                    sqlStr = "SELECT * FROM user_group WHERE group_name='" + SqlEscape(strGroupName) + "';";
                    dv = MySqlHelper.Execute(_sysConfig.AuthorityIP, sqlStr, false);
                    // If the group has no row, nothing is reported and the dialog stays open.
                    if (dv.Count > 0)
                    {
                        string popedomcode = Sql.ParseStr(dv, 0, "popedomcode");
                        int nIsAdmin = Sql.ParseInt32(dv, 0, "isadmin");
                        string strGroupRemark = Sql.ParseStr(dv, 0, "remark");
                        // The first 128 hex characters are read as 64 bytes, two characters per
                        // byte. For example, "0A" gives 10. A shorter code makes Substring throw.
                        int nPopLength = 64;
                        byte[] popCode = new byte[nPopLength];
                        for (int i = 0; i < nPopLength; i++)
                        {
                            int startIndex = i * 2;
                            int iLen = 2;
                            string tmp = popedomcode.Substring(startIndex, iLen);
                            popCode[i] = hexStringToByte(tmp)[0];
                        }
                        ugroup.Popedom = BackwardSolutionlPepodomCode(popCode);
                        ugroup.UserGroup = System.Text.Encoding.ASCII.GetBytes(strGroupName);
                        // Any nonzero isadmin value means administrator.
                        ugroup.IsAdmin = Convert.ToBoolean(nIsAdmin);
                        ugroup.ListChls = new List<PacketGetPopedomResp.GROUP_CHL>();
                        // Appends one channel entry per chl_group row of this group, read from the
                        // authority server.
                        GetChlPepodom(ugroup.ListChls, strGroupName);


                        // The client is told of the login before the dialog closes, and the login
                        // is then logged under the database user name.
                        this.Client.SetUserLoginSuccess(ugroup, user);
                        OnLoginSuccess();
                        LogAction.WriteLine(LogAction.LogType.LogUserConfigUpdate, strUserName);
                        if (checkBoxRemeberLastPwd.Checked)
                        {
                            _sysConfig.sysSet.DicLastPwd[strKey] = new Tuple<string, string>(txtUseName.Text, txtPwd.Text);
                        }
                        else
                        {
                            if (_sysConfig.sysSet.DicLastPwd.ContainsKey(strKey))
                            {
                                _sysConfig.sysSet.DicLastPwd.Remove(strKey);
                            }
                        }
                    }
                }
                else
                {
                    // No matching user_info row: the dialog stays open for another try.
                    System.Windows.Forms.MessageBox.Show(Resource.Resource.IncorrectUserOrPasswd, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

        }

        /// <summary>
        /// Static, so it can be used without a dialog; the Client9 path and debug mode call it. It
        /// reads tables userinfo/usergroup on client.SvrIP, through MySqlHelper9 for Client9 and
        /// MySqlHelper otherwise. On failure it returns false and puts the message to show in msg.
        /// On success it calls SetUserLoginSuccess with no channel list.
        /// </summary>
        public static bool LoginWithSql(IClient client, string strUserName, string strPsw, ref string msg)
        {
            if (null == client)
            {
                return false;
            }
            string strKey = client.SvrIP;
            if (client is Client9)
            {
                strKey += Client9.EndTag9s;
            }
            PacketGetPopedomResp.UGroupInfo ugroup = new PacketGetPopedomResp.UGroupInfo();
            PacketGetPopedomResp.UserInfo user = new PacketGetPopedomResp.UserInfo();

            string sqlStr = "SELECT * FROM userinfo WHERE user_name='" + SqlEscape(strUserName) + "' AND pass_word='" + SqlEscape(strPsw) + "';";
            DataView dv = null;
            if (client is Client9)
            {
                dv = MySqlHelper9.Execute(client.SvrIP, sqlStr);
            }
            else
            {
                dv = MySqlHelper.Execute(client.SvrIP, sqlStr, false);
            }
            if (dv == null)
            {
                msg = Resource.Resource.FailedPermissionServe;
                return false;
            }
            // Uses only the first matching user row. Its group name selects the permission row in
            // usergroup.
            if (dv.Count > 0)
            {
                string strUserName_db = Sql.ParseStr(dv, 0, "user_name");
                string strPhone = Sql.ParseStr(dv, 0, "pass_word");
                string strGroupName = Sql.ParseStr(dv, 0, "groupname");
                string strRemark = Sql.ParseStr(dv, 0, "remark");
                string strEmail = Sql.ParseStr(dv, 0, "email");
                user.User = System.Text.Encoding.ASCII.GetBytes(strUserName_db);
                user.Pwd = System.Text.Encoding.ASCII.GetBytes(strPhone);
                user.UserGroup = System.Text.Encoding.ASCII.GetBytes(strGroupName);
                user.Mark = System.Text.Encoding.ASCII.GetBytes(strRemark);
                user.Email = System.Text.Encoding.ASCII.GetBytes(strEmail);

                sqlStr = "SELECT * FROM usergroup WHERE groupname='" + SqlEscape(strGroupName) + "';";
                if (client is Client9)
                {
                    dv = MySqlHelper9.Execute(client.SvrIP, sqlStr);
                }
                else
                {
                    dv = MySqlHelper.Execute(client.SvrIP, sqlStr, false);
                }
                if (dv.Count > 0)
                {
                    string popedomcodeex = Sql.ParseStr(dv, 0, "popedomcodeex");
                    int nIsAdmin = Sql.ParseInt32(dv, 0, "isadmin");
                    string strGroupRemark = Sql.ParseStr(dv, 0, "remark");
                    int nPopLength = 64;
                    byte[] popCode = new byte[nPopLength];
                    // Shorter codes leave popCode all zero, which BackwardSolutionlPepodomCode
                    // maps to 64 zero bytes, that is no permissions.
                    if (popedomcodeex.Length >= 128)
                    {
                        for (int i = 0; i < nPopLength; i++)
                        {
                            int startIndex = i * 2;
                            int iLen = 2;
                            string tmp = popedomcodeex.Substring(startIndex, iLen);
                            popCode[i] = hexStringToByte(tmp)[0];
                        }
                    }
                    ugroup.Popedom = BackwardSolutionlPepodomCode(popCode);
                    ugroup.UserGroup = System.Text.Encoding.ASCII.GetBytes(strGroupName);
                    ugroup.IsAdmin = Convert.ToBoolean(nIsAdmin);
                    ugroup.ListChls = new List<PacketGetPopedomResp.GROUP_CHL>();

                    client.SetUserLoginSuccess(ugroup, user);
                    LogAction.WriteLine(LogAction.LogType.LogUserConfigUpdate, strUserName_db);
                    return true;
                }
                else
                {
                    msg = Resource.Resource.invalidUserGroup;
                    return false;
                }
            }
            else
            {
                msg = Resource.Resource.IncorrectUserOrPasswd;
                return false;
            }
        }
        /// <summary>
        /// 获取组的通道权限码组
        /// </summary>
        /// <returns>false-查询失败； ture-查询成功</returns>
        private bool GetChlPepodom(List<PacketGetPopedomResp.GROUP_CHL> lstChls, string strGrpName)
        {
            try
            {
                string sqlStr = "SELECT * FROM chl_group WHERE group_name ='" + SqlEscape(strGrpName) + "' ORDER BY server_ip, dev_id, unit_id, chl_id ;";
                DataView dv = MySqlHelper.Execute(_sysConfig.AuthorityIP, sqlStr, false);
                if (dv == null)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.Resource.FailedPermissionServe, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //获取测试点的权限
                for (int i = 0; i < dv.Count; i++)
                {

                    PacketGetPopedomResp.GROUP_CHL group_chl = new PacketGetPopedomResp.GROUP_CHL();
                    string sqlServerIP = Sql.ParseStr(dv, i, "server_ip");
                    string sqlpopedomcode = Sql.ParseStr(dv, i, "popedomcode");

                    group_chl.Dev_id = Sql.ParseInt32(dv, i, "dev_id");
                    group_chl.Unit_id = Sql.ParseInt32(dv, i, "unit_id");
                    group_chl.Chl_id = Sql.ParseInt32(dv, i, "chl_id");
                    group_chl.Server_IP = System.Text.Encoding.ASCII.GetBytes(sqlServerIP);

                    int nPopLength = 64;
                    byte[] popCode = new byte[nPopLength];
                    for (int j = 0; j < nPopLength; j++)
                    {
                        int startIndex = j * 2;
                        int iLen = 2;
                        string tmp = sqlpopedomcode.Substring(startIndex, iLen);
                        popCode[j] = hexStringToByte(tmp)[0];
                    }
                    group_chl.Popedom = BackwardSolutionlPepodomCode(popCode);
                    group_chl.UserGroup = System.Text.Encoding.ASCII.GetBytes(strGrpName);
                    lstChls.Add(group_chl);
                }
                return true;

            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
                return false;
            }

        }

        /// <summary>
        /// Doubles backslashes and single quotes, so that value stays inside a quoted SQL literal.
        /// For example, it's becomes it''s, and a\b becomes a\\b. Null passes through unchanged.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Description:反向解-权限码，将数据库中的String转成Byte[]
        /// </summary>
        /// <param name="bySqlPep">数据库中的权限码</param>
        /// <returns>返回权限码byte[]</returns>
        static public byte[] BackwardSolutionlPepodomCode(byte[] bySqlPep)
        {
            // Bit k of byte n (overall bit n*8+k) is tested with mask 1 << k, because % binds
            // tighter than <<. It is then written to output bit n*8+k+1, so every bit moves up one
            // place. For example, input byte0 = 0x01 gives output byte0 = 0x02, and byte0 = 0x80
            // gives output byte1 = 0x01. The nNum < 512 guard drops bit 7 of byte 63, because the
            // BitArray holds bits 0 to 511. An input shorter than 64 bytes throws, and the catch
            // returns 64 zero bytes.
            try
            {
                BitArray dt = new BitArray(new byte[64]);

                for (int nAddr = 0; nAddr < 64; nAddr++)
                {
                    for (int nNum = (nAddr) * 8 + 1; nNum < 8 * (1 + nAddr) + 1; nNum++)
                    {
                        if (nNum < 512)
                        {
                            if (bySqlPep[nAddr] == (byte)(Convert.ToInt32(bySqlPep[nAddr].ToString()) | (int)(1 << (nNum - 1) % 8)))
                            {
                                dt.Set(nNum, true);
                            }
                        }
                    }

                }
                byte[] bytes = new byte[64];
                // CopyTo packs the bits least significant first: bit i goes to byte i/8, bit i%8.
                dt.CopyTo(bytes, 0);
                return bytes;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("反向解-权限码异常：{0}", e.Message));
                return new byte[64];
            }
        }

        /// <summary>
        /// 将数据库里的16进制字符串转化成byte[]类型
        /// </summary>
        public static byte[] hexStringToByte(string hex)
        {
            // Odd-length input ignores its last character. For example, "1F" gives 1<<4 | 15 =
            // 0x1F. The callers pass two characters and use element 0.
            int len = (hex.Length / 2);
            byte[] result = new byte[len];
            char[] achar = hex.ToCharArray();
            for (int i = 0; i < len; i++)
            {
                int pos = i * 2;
                result[i] = (byte)(toByte(achar[pos]) << 4 | toByte(achar[pos + 1]));
            }
            return result;
        }
        //进制表示字符
        private static int toByte(char c)
        {
            // Returns the index of c in the uppercase digit string. A character not found gives
            // -1, which the byte cast turns into 255.
            return (byte)"0123456789ABCDEF".IndexOf(c);
        }

        /// <summary>
        /// Closes without setting DialogResult, so ShowDialog returns Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Closes the dialog only when the ImprotantCtrlNoNeedPwd setting is on and the title is
        /// not makeSureExit. Otherwise it stays open for a retry.
        /// </summary>
        public void OnLoginFailed()
        {
            if (_sysConfig.sysSet.ImprotantCtrlNoNeedPwd && Text != Resource.Resource.makeSureExit)
            {
                Close();
            }
        }
        /// <summary>
        /// Stores the credentials for later reuse only when both are non-blank. The OK assigned
        /// after Close is what ShowDialog returns, so CheckPwd sees success.
        /// </summary>
        public void OnLoginSuccess()
        {
            if (!string.IsNullOrWhiteSpace(txtUseName.Text)
                && !string.IsNullOrWhiteSpace(txtPwd.Text))
            {
                savedUser = txtUseName.Text;
                savedPwd = txtPwd.Text;
            }
            this.Close();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// 保存登录信息
        /// </summary>
        public static void SaveLoginInfo(string userName, string pwd)
        {
            savedUser = userName;
            savedPwd = pwd;
        }
        /// <summary>
        /// Shared KeyDown handler for both text boxes and the form, so Enter anywhere submits
        /// through OnOK.
        /// </summary>
        private void txtUseName_KeyDown(object sender, KeyEventArgs e)
        {
            if (BCATLPasswordTimeLimit())
            {
                if (e.Control && e.KeyCode == Keys.V) bCtrlV = true;
            }
            if (e.KeyCode == Keys.Enter)
            {
                OnOK();
            }
        }

        /// <summary>
        /// Set in the constructor and read without null checks in Load, OnOK and the swipe helpers,
        /// so it must not be null.
        /// </summary>
        private SysConfigParam _sysConfig;//系统设置

        /// <summary>
        /// In swipe mode, the first tick after typing clears the password and stops the timer, so
        /// the entry expires after the configured interval.
        /// </summary>
        private void timerALDETOR_Tick(object sender, EventArgs e)
        {
            if (BCATLPasswordTimeLimit())
            {
                txtPwd.Text = string.Empty;//清空输入框内容
                timerALDETOR.Enabled = false;//关闭清空输入框功能
            }
        }

        /// <summary>
        /// Clearing the text re-enters this handler with empty text, which does not restart the
        /// timer. Any non-blank text in ALDETOR mode starts the timer with StrSwipe milliseconds,
        /// parsed by int.Parse, which throws on non-numeric text.
        /// </summary>
        private void txtPwd_TextChanged(object sender, EventArgs e)
        {
            if (bCtrlV)
            {
                txtPwd.Text = string.Empty;
                bCtrlV = false;
            }
            if (!string.IsNullOrWhiteSpace(txtPwd.Text) && SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
            {
                this.timerALDETOR.Enabled = true;
                this.timerALDETOR.Interval = int.Parse(_sysConfig.sysSet.StrSwipe);
            }
        }

        /// <summary>
        /// True only when the start mode is ALDETOR and IsSwipe is set. This gates the paste block,
        /// the disabled shortcuts and the timed clearing.
        /// </summary>
        private bool BCATLPasswordTimeLimit()
        {
            if (!SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee)) return false;
            if (!_sysConfig.sysSet.IsSwipe) return false;
            return true;
        }

        /// <summary>
        /// In swipe mode it reads every userinfo row from the server behind the key. A key carrying
        /// the Client9 tag is stripped with Filter9sSvrIP and queried through MySqlHelper9. It
        /// fills a blank user name from the first row whose pass_word equals the typed password;
        /// once the name is filled, later rows are skipped.
        /// </summary>
        private void GetUserByPassward(string strIp)
        {
            if (!SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee)) return;
            if (!_sysConfig.sysSet.IsSwipe) return;
            string strSql = "select *from userinfo";
            DataView dv = null;
            if (strIp.Contains(Client9.EndTag9s))
            {
                strIp = Client9.Filter9sSvrIP(strIp);
                dv = MySqlHelper9.Execute(strIp, strSql);
            }
            else
            {
                dv = MySqlHelper.Execute(strIp, strSql, false);
            }
            if (dv != null)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    string pswdb = Sql.ParseStr(dv, i, "pass_word");
                    if (string.IsNullOrWhiteSpace(txtUseName.Text))
                    {
                        if (pswdb == txtPwd.Text)
                        {
                            txtUseName.Text = Sql.ParseStr(dv, i, "user_name");
                        }
                    }
                }
            }
        }

    }
}
