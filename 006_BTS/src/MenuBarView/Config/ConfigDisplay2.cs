using System.Collections.Generic;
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
        // 通道状态颜色(图例上改): 显示页读回时先清空了颜色表, 这里写回
        Dictionary<ChlColor.type, ChlColor.ChlColorItem> _dicChlColor = new Dictionary<ChlColor.type, ChlColor.ChlColorItem>();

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
            _dicChlColor = new Dictionary<ChlColor.type, ChlColor.ChlColorItem>(sysSet.ChlColorInfo.DicChlColor);
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.EnableBackColorInListView = ckbBackColorInListView.Checked;
            sysSet.AllowChangeChlBlackColor = ckbAllowChangeChlBlackColor.Checked;
            sysSet.TempeStr = txtTempe.Text.Trim();
            sysSet.HumiStr = txtHumi.Text.Trim();
            foreach (KeyValuePair<ChlColor.type, ChlColor.ChlColorItem> item in _dicChlColor)
            {
                sysSet.ChlColorInfo.DicChlColor[item.Key] = item.Value;
            }
        }
    }
}
