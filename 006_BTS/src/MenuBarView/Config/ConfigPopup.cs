using Common;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 弹窗(启动工步前弹出保护参数设置窗口, 见 StepEdit)
    /// </summary>
    public class ConfigPopup : ConfigPage
    {
        CheckBoxX ckbPopUp;

        public ConfigPopup()
        {
            ckbPopUp = AddCheck("启动前弹出保护参数设置");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbPopUp.Checked = sysSet.PopUp;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.PopUp = ckbPopUp.Checked;
        }
    }
}
