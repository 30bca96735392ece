using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 防呆 - 密码、注销和刷卡
    /// </summary>
    public class ConfigStay2 : ConfigPage
    {
        /// <summary>
        /// ConfigWnd 在构造时交给本页的系统配置(其他页只在显示时拿到 SystemSet)
        /// </summary>
        public SysConfigParam _sysConfig;

        CheckBoxX ckbPwdWhenExit;
        CheckBoxX ckbChkCustomStatusWhenExit;
        CheckBoxX ckbIsLogOff;
        LimitTextBox txtLogOffSetTime;
        ComboBox cmbLogoffType;
        CheckBoxX ckbAllowRemberLastPwd;
        CheckBoxX ckbImprotantCtrlNoNeedPwd;
        CheckBoxX ckbSwitchNoPasswd;
        CheckBoxX ckbIsSwipe;
        LimitTextBox txtStrSwipe;

        public ConfigStay2()
        {
            ckbPwdWhenExit = AddCheck("退出软件需要密码");
            ckbChkCustomStatusWhenExit = AddCheck("退出时检查通道状态");
            ckbIsLogOff = AddCheck("自动注销");
            txtLogOffSetTime = AddText("无操作注销时间", LimitTextBox.InputType.UInt, "min");
            cmbLogoffType = AddCombo<SystemSet.Logoff>("注销方式");
            ckbAllowRemberLastPwd = AddCheck("允许记住上次密码");
            ckbImprotantCtrlNoNeedPwd = AddCheck("重要操作不需要密码");
            ckbSwitchNoPasswd = AddCheck("切换用户不需要密码");
            ckbIsSwipe = AddCheck("刷卡登录");
            txtStrSwipe = AddText("刷卡输入间隔", LimitTextBox.InputType.UInt, "ms");
        }

        /// <summary>
        /// 界面上"允许记住上次密码"的状态; 保存前校验密码时就按它处理
        /// </summary>
        public bool AllowRemberLastPwd
        {
            get { return ckbAllowRemberLastPwd.Checked; }
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbPwdWhenExit.Checked = sysSet.PwdWhenExit;
            ckbChkCustomStatusWhenExit.Checked = sysSet.ChkCustomStatusWhenExit;
            ckbIsLogOff.Checked = sysSet.IsLogOff;
            txtLogOffSetTime.Text = sysSet.LogOffSetTime.ToString();
            SetCombo(cmbLogoffType, sysSet.LogoffType);
            ckbAllowRemberLastPwd.Checked = sysSet.AllowRemberLastPwd;
            ckbImprotantCtrlNoNeedPwd.Checked = sysSet.ImprotantCtrlNoNeedPwd;
            ckbSwitchNoPasswd.Checked = sysSet.SwitchNoPasswd;
            ckbIsSwipe.Checked = sysSet.IsSwipe;
            txtStrSwipe.Text = sysSet.StrSwipe;
        }

        /// <summary>
        /// 自动注销要有大于0的注销时间; 刷卡登录要有大于0的输入间隔(登录窗口拿它作定时器间隔)
        /// </summary>
        public bool OnApply()
        {
            int n;
            if (ckbIsLogOff.Checked && !TryGetInt(txtLogOffSetTime, "无操作注销时间", 1, out n))
            {
                return false;
            }
            if (ckbIsSwipe.Checked && !TryGetInt(txtStrSwipe, "刷卡输入间隔", 1, out n))
            {
                return false;
            }
            return true;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            int n;
            sysSet.PwdWhenExit = ckbPwdWhenExit.Checked;
            sysSet.ChkCustomStatusWhenExit = ckbChkCustomStatusWhenExit.Checked;
            sysSet.IsLogOff = ckbIsLogOff.Checked;
            if (int.TryParse(txtLogOffSetTime.Text, out n)) sysSet.LogOffSetTime = n;
            sysSet.LogoffType = GetCombo(cmbLogoffType, sysSet.LogoffType);
            sysSet.AllowRemberLastPwd = ckbAllowRemberLastPwd.Checked;
            if (!sysSet.AllowRemberLastPwd)
            {
                // 不再允许记住密码: 已记住的密码一起清掉
                sysSet.DicLastPwd.Clear();
            }
            sysSet.ImprotantCtrlNoNeedPwd = ckbImprotantCtrlNoNeedPwd.Checked;
            sysSet.SwitchNoPasswd = ckbSwitchNoPasswd.Checked;
            sysSet.IsSwipe = ckbIsSwipe.Checked;
            sysSet.StrSwipe = txtStrSwipe.Text.Trim();
        }

        /// <summary>
        /// 9系列: 只有登录相关的记住密码和刷卡可改
        /// </summary>
        public void Set9sEnable()
        {
            EnableOnly(ckbAllowRemberLastPwd, ckbIsSwipe, txtStrSwipe);
        }
    }
}
