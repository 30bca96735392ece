using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 显示 - 列表颜色和环境温湿度
    /// </summary>
    public class ConfigDisplay2 : ConfigPage
    {
        CheckBoxX ckbBackColorInListView;
        CheckBoxX ckbAllowChangeChlBlackColor;
        LimitTextBox txtTempe;
        LimitTextBox txtHumi;

        public ConfigDisplay2()
        {
            ckbBackColorInListView = AddCheck("列表视图显示通道状态背景色");
            ckbAllowChangeChlBlackColor = AddCheck("允许修改通道黑色");
            txtTempe = AddText("环境温度", LimitTextBox.InputType.Double, "℃");
            txtHumi = AddText("环境湿度", LimitTextBox.InputType.Double, "%");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbBackColorInListView.Checked = sysSet.EnableBackColorInListView;
            ckbAllowChangeChlBlackColor.Checked = sysSet.AllowChangeChlBlackColor;
            txtTempe.Text = sysSet.TempeStr;
            txtHumi.Text = sysSet.HumiStr;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.EnableBackColorInListView = ckbBackColorInListView.Checked;
            sysSet.AllowChangeChlBlackColor = ckbAllowChangeChlBlackColor.Checked;
            sysSet.TempeStr = txtTempe.Text.Trim();
            sysSet.HumiStr = txtHumi.Text.Trim();
        }
    }
}
