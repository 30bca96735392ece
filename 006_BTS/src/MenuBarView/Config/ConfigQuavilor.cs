using System;
using System.Windows.Forms;
using Common;
using CommonCtrl;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: Quavilor MES(用户列表的令牌和查询接口, 见 UserList)
    /// </summary>
    public class ConfigQuavilor : ConfigPage
    {
        LimitTextBox txtUpLoadServerIP;
        LimitTextBox txtTokenAddress;
        LimitTextBox txtLogInName;
        LimitTextBox txtLogInPwd;
        LimitTextBox txtTokenName;
        LimitTextBox txtUserAddress;
        LimitTextBox txtUserResource;
        LimitTextBox txtUserSite;

        public ConfigQuavilor()
        {
            txtUpLoadServerIP = AddText("上传服务器", LimitTextBox.InputType.Normal, null, 300);
            txtTokenAddress = AddText("令牌地址", LimitTextBox.InputType.Normal, null, 300);
            txtLogInName = AddText("登录名", LimitTextBox.InputType.Normal, null, 200);
            txtLogInPwd = AddText("登录密码", LimitTextBox.InputType.Normal, null, 200);
            txtLogInPwd.PasswordChar = '*';
            txtTokenName = AddText("令牌头名称", LimitTextBox.InputType.Normal, null, 200);
            txtUserAddress = AddText("用户查询地址", LimitTextBox.InputType.Normal, null, 300);
            txtUserResource = AddText("设备资源ID", LimitTextBox.InputType.Normal, null, 200);
            txtUserSite = AddText("基地ID", LimitTextBox.InputType.Normal, null, 200);
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            txtUpLoadServerIP.Text = sysSet.UpLoadServerIP;
            txtTokenAddress.Text = sysSet.TokenAddress;
            txtLogInName.Text = sysSet.LogInName;
            txtLogInPwd.Text = sysSet.LogInPwd;
            txtTokenName.Text = sysSet.TokeNname;
            txtUserAddress.Text = sysSet.UserAddress;
            txtUserResource.Text = sysSet.GetUserResource;
            txtUserSite.Text = sysSet.GetUserSite;
        }

        /// <summary>
        /// 页面显示时(Quavilor模式), 填了的两个接口地址必须是 http/https 地址
        /// </summary>
        public bool OnApply()
        {
            if (!Visible)
            {
                return true;
            }
            foreach (LimitTextBox txt in new LimitTextBox[] { txtTokenAddress, txtUserAddress })
            {
                string s = txt.Text.Trim();
                Uri uri;
                if (s.Length > 0 && !(Uri.TryCreate(s, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.ParamFormatErr, s));
                    txt.Focus();
                    return false;
                }
            }
            return true;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.UpLoadServerIP = txtUpLoadServerIP.Text.Trim();
            sysSet.TokenAddress = txtTokenAddress.Text.Trim();
            sysSet.LogInName = txtLogInName.Text.Trim();
            sysSet.LogInPwd = txtLogInPwd.Text;
            sysSet.TokeNname = txtTokenName.Text.Trim();
            sysSet.UserAddress = txtUserAddress.Text.Trim();
            sysSet.GetUserResource = txtUserResource.Text.Trim();
            sysSet.GetUserSite = txtUserSite.Text.Trim();
        }
    }
}
