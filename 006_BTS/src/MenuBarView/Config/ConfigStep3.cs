using Common;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 工步 - 启动方式
    /// (设备量程和"9系列设备"由工步编辑器 BuildTest 自己的设置窗口 StepConfigSet 编辑)
    /// </summary>
    public class ConfigStep3 : ConfigPage
    {
        CheckBoxX ckbBackSimStepMode;
        CheckBoxX ckbM2DPL;

        public ConfigStep3()
        {
            ckbBackSimStepMode = AddCheck("后台模拟工步模式");
            ckbM2DPL = AddCheck("M2 DPL");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbBackSimStepMode.Checked = sysSet.IsBackSimStepMode;
            ckbM2DPL.Checked = sysSet.IsM2DPL;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.IsBackSimStepMode = ckbBackSimStepMode.Checked;
            sysSet.IsM2DPL = ckbM2DPL.Checked;
        }

        /// <summary>
        /// 9系列: 只有后台模拟工步模式可改
        /// </summary>
        public void Set9sEnable()
        {
            EnableOnly(ckbBackSimStepMode);
        }
    }
}
