using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 防呆 - 启动/继续时的提示
    /// </summary>
    public class ConfigStay : ConfigPage
    {
        ComboBox cmbStartTip;
        LimitTextBox txtStartTipMsg;
        ComboBox cmbContinueTip;
        LimitTextBox txtContinueTipMsg;
        ComboBox cmbStartIfProtected;
        ComboBox cmbContinueIfProtected;
        ComboBox cmbStartNoMesInfo;
        CheckBoxX ckbAllowStartWhenFree;
        CheckBoxX ckbAllowStopWhenPause;

        public ConfigStay()
        {
            cmbStartTip = AddCombo<SystemSet.TipType>("启动时提示");
            txtStartTipMsg = AddText("启动提示内容", LimitTextBox.InputType.Normal, null, 300);
            cmbContinueTip = AddCombo<SystemSet.TipType>("继续时提示");
            txtContinueTipMsg = AddText("继续提示内容", LimitTextBox.InputType.Normal, null, 300);
            cmbStartIfProtected = AddCombo<SystemSet.TipType>("保护的通道启动时");
            cmbContinueIfProtected = AddCombo<SystemSet.TipType>("保护的通道继续时");
            cmbStartNoMesInfo = AddCombo<SystemSet.TipType>("启动时无MES信息");
            ckbAllowStartWhenFree = AddCheck("空闲通道允许启动");
            ckbAllowStopWhenPause = AddCheck("暂停时允许停止");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            SetCombo(cmbStartTip, sysSet.StartTip);
            txtStartTipMsg.Text = sysSet.StartTipMsg;
            SetCombo(cmbContinueTip, sysSet.ContinueTip);
            txtContinueTipMsg.Text = sysSet.ContinueTipMsg;
            SetCombo(cmbStartIfProtected, sysSet.StartIfProtected);
            SetCombo(cmbContinueIfProtected, sysSet.ContinueIfProtected);
            SetCombo(cmbStartNoMesInfo, sysSet.StartNoMesInfo);
            ckbAllowStartWhenFree.Checked = sysSet.AllowStartWhenFree;
            ckbAllowStopWhenPause.Checked = sysSet.AllowStopWhenPause;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.StartTip = GetCombo(cmbStartTip, sysSet.StartTip);
            sysSet.StartTipMsg = txtStartTipMsg.Text;
            sysSet.ContinueTip = GetCombo(cmbContinueTip, sysSet.ContinueTip);
            sysSet.ContinueTipMsg = txtContinueTipMsg.Text;
            sysSet.StartIfProtected = GetCombo(cmbStartIfProtected, sysSet.StartIfProtected);
            sysSet.ContinueIfProtected = GetCombo(cmbContinueIfProtected, sysSet.ContinueIfProtected);
            sysSet.StartNoMesInfo = GetCombo(cmbStartNoMesInfo, sysSet.StartNoMesInfo);
            sysSet.AllowStartWhenFree = ckbAllowStartWhenFree.Checked;
            sysSet.AllowStopWhenPause = ckbAllowStopWhenPause.Checked;
        }

        /// <summary>
        /// 9系列: 只有启动/继续的提示可改
        /// </summary>
        public void Set9sEnable()
        {
            EnableOnly(cmbStartTip, txtStartTipMsg, cmbContinueTip, txtContinueTipMsg);
        }
    }
}
