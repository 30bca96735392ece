using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BTSCS;
using Common;
using Network;

namespace BTS
{
    /// <summary>
    /// 用户与权限组: 打开时向服务器取权限(GetPopedom), 回应中的用户组和用户列出
    /// </summary>
    public class UserManagerWnd : Form
    {
        private readonly ListView _listGroup = new ListView();
        private readonly ListView _listUser = new ListView();

        public IClient Client { get; set; }

        public UserManagerWnd()
        {
            Text = Common.Resource.Resource.UserInfoSetting;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 420);
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 220 };
            InitList(_listGroup, new string[] { Common.Resource.Resource.group, "Admin" });
            InitList(_listUser, new string[] { Common.Resource.Resource.user, Common.Resource.Resource.group, Common.Resource.Resource.remark, "Email" });
            split.Panel1.Controls.Add(_listGroup);
            split.Panel2.Controls.Add(_listUser);
            Controls.Add(split);
            Load += delegate
            {
                Network.Client client = Client as Network.Client;
                if (client != null)
                {
                    client.SendGetPopedom(new PacketGetPopedom(), this);
                }
            };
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
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action(delegate { OnGetPopedom(groups, users); }));
                return;
            }
            _listGroup.Items.Clear();
            _listUser.Items.Clear();
            List<PacketGetPopedomResp.UGroupInfo> listGroup = groups as List<PacketGetPopedomResp.UGroupInfo>;
            if (listGroup != null)
            {
                foreach (PacketGetPopedomResp.UGroupInfo g in listGroup)
                {
                    _listGroup.Items.Add(new ListViewItem(new string[] { StrChg.ByteToStr(g.UserGroup, true), g.IsAdmin.ToString() }));
                }
            }
            List<PacketGetPopedomResp.UserInfo> listUser = users as List<PacketGetPopedomResp.UserInfo>;
            if (listUser != null)
            {
                foreach (PacketGetPopedomResp.UserInfo u in listUser)
                {
                    _listUser.Items.Add(new ListViewItem(new string[] { u.UserStr, StrChg.ByteToStr(u.UserGroup, true),
                        StrChg.ByteToStr(u.Mark, true), StrChg.ByteToStr(u.Email, true) }));
                }
            }
        }
    }
}
