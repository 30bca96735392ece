using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BTSCS;
using Common;
using Network;

namespace BTS
{
    /// <summary>
    /// 用户与权限组: 打开时向服务器取权限(GetPopedom), 回应中的用户组和用户列出; 用户的添加、修改(密码、用户组)
    /// 和删除以设置权限(SetPopedom)发出, 结果由主界面提示(OnSetPopedom), 之后重新取列表
    /// </summary>
    public class UserManagerWnd : Form
    {
        private readonly ListView _listGroup = new ListView();
        private readonly ListView _listUser = new ListView();
        private readonly TextBox _txtUser = new TextBox();
        /// <summary>
        /// Hidden input. The password is never filled in from the list.
        /// </summary>
        private readonly TextBox _txtPwd = new TextBox { UseSystemPasswordChar = true };
        /// <summary>
        /// DropDownList allows only the group names from the last OnGetPopedom, and SelectedItem
        /// holds those strings.
        /// </summary>
        private readonly ComboBox _cbGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        /// <summary>
        /// Only a Network.Client can send. With any other IClient, Load and SetUser do nothing.
        /// </summary>
        public IClient Client { get; set; }

        public UserManagerWnd()
        {
            Text = Common.Resource.Resource.UserInfoSetting;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(800, 420);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            InitList(_listGroup, new string[] { Common.Resource.Resource.group, "Admin" });
            InitList(_listUser, new string[] { Common.Resource.Resource.user, Common.Resource.Resource.group, Common.Resource.Resource.remark, "Email" });
            split.Panel1.Controls.Add(_listGroup);
            split.Panel2.Controls.Add(_listUser);
            Controls.Add(split);
            split.SplitterDistance = 260;
            FlowLayoutPanel edit = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, WrapContents = false };
            edit.Controls.Add(new Label { Text = Common.Resource.Resource.userName, AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            edit.Controls.Add(_txtUser);
            edit.Controls.Add(new Label { Text = Common.Resource.Resource.pwd, AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            edit.Controls.Add(_txtPwd);
            edit.Controls.Add(new Label { Text = Common.Resource.Resource.group, AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            edit.Controls.Add(_cbGroup);
            AddButton(edit, Common.Resource.Resource.add, PacketSetPopedom.UserInfo.type.addUser);
            AddButton(edit, Common.Resource.Resource.modify, PacketSetPopedom.UserInfo.type.modifyUser);
            AddButton(edit, Common.Resource.Resource.delete, PacketSetPopedom.UserInfo.type.delUser);
            Controls.Add(edit);
            _listUser.SelectedIndexChanged += delegate
            {
                if (_listUser.SelectedItems.Count > 0)
                {
                    _txtUser.Text = _listUser.SelectedItems[0].SubItems[0].Text;
                    // The group cell and the combo entries both come from ByteToStr(UserGroup,
                    // true), so the text matches an entry.
                    _cbGroup.SelectedItem = _listUser.SelectedItems[0].SubItems[1].Text;
                }
            };
            Load += delegate
            {
                Network.Client client = Client as Network.Client;
                if (client != null)
                {
                    // The answer comes back later through OnGetPopedom.
                    client.SendGetPopedom(new PacketGetPopedom(), this);
                }
            };
        }

        private void AddButton(FlowLayoutPanel panel, string text, PacketSetPopedom.UserInfo.type operate)
        {
            Button btn = new Button { Text = text, AutoSize = true };
            btn.Click += delegate { SetUser(operate); };
            panel.Controls.Add(btn);
        }

        /// <summary>
        /// 添加/修改/删除用户: 用户名、密码(删除除外)、用户组须填写
        /// </summary>
        internal void SetUser(PacketSetPopedom.UserInfo.type operate)
        {
            Network.Client client = Client as Network.Client;
            if (client == null)
            {
                return;
            }
            // The user name is checked and sent trimmed. The password is untrimmed, so a password
            // of spaces passes.
            if (_txtUser.Text.Trim().Length == 0)
            {
                MessageBox.Show(Common.Resource.Resource.userNameEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Delete needs only the user name. Password and group may be empty.
            if (operate != PacketSetPopedom.UserInfo.type.delUser && _txtPwd.Text.Length == 0)
            {
                MessageBox.Show(Common.Resource.Resource.pwdEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (operate != PacketSetPopedom.UserInfo.type.delUser && _cbGroup.SelectedItem == null)
            {
                MessageBox.Show(Common.Resource.Resource.unselectGroup, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PacketSetPopedom packageReq = new PacketSetPopedom();
            PacketSetPopedom.UserInfo userInfo = new PacketSetPopedom.UserInfo();
            userInfo.OperateType = operate;
            // With no group selected, an empty group name is sent, which only delete allows.
            userInfo.UserGroup = StrChg.StrToByte(_cbGroup.SelectedItem as string ?? string.Empty);
            userInfo.User = StrChg.StrToByte(_txtUser.Text.Trim());
            userInfo.Pwd = StrChg.StrToByte(_txtPwd.Text);
            packageReq.ListUserInfo.Add(userInfo);
            client.SendSetPopedom(packageReq, this);
            // Only the operation and user name are logged, never the password.
            LogFile.LogHit("用户管理(" + operate + ")：用户名：" + _txtUser.Text.Trim());
            // The list is requested again right away, without waiting for the set result.
            client.SendGetPopedom(new PacketGetPopedom(), this);
        }

        private static void InitList(ListView list, string[] columns)
        {
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            foreach (string c in columns)
            {
                list.Columns.Add(c, 100);
            }
        }

        /// <summary>
        /// 权限回应(主界面从 NetEvent.GetPopedom 转来): 用户组列表和用户列表
        /// </summary>
        public void OnGetPopedom(object groups, object users)
        {
            // Checked before InvokeRequired, because BeginInvoke on a disposed form would throw.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(delegate { OnGetPopedom(groups, users); }));
                return;
            }
            // All three lists are cleared first, so a response with missing lists leaves them
            // empty.
            _listGroup.Items.Clear();
            _listUser.Items.Clear();
            _cbGroup.Items.Clear();
            // The arguments are untyped. Anything other than the expected list type counts as no
            // data.
            List<PacketGetPopedomResp.UGroupInfo> listGroup = groups as List<PacketGetPopedomResp.UGroupInfo>;
            if (listGroup != null)
            {
                foreach (PacketGetPopedomResp.UGroupInfo g in listGroup)
                {
                    _listGroup.Items.Add(new ListViewItem(new string[] { StrChg.ByteToStr(g.UserGroup, true), g.IsAdmin.ToString() }));
                    _cbGroup.Items.Add(StrChg.ByteToStr(g.UserGroup, true));
                }
            }
            List<PacketGetPopedomResp.UserInfo> listUser = users as List<PacketGetPopedomResp.UserInfo>;
            if (listUser != null)
            {
                foreach (PacketGetPopedomResp.UserInfo u in listUser)
                {
                    // The user name comes from UserStr. The other cells are decoded from bytes.
                    _listUser.Items.Add(new ListViewItem(new string[] { u.UserStr, StrChg.ByteToStr(u.UserGroup, true),
                        StrChg.ByteToStr(u.Mark, true), StrChg.ByteToStr(u.Email, true) }));
                }
            }
        }
    }
}
