using DevComponents.DotNetBar;
using Common;

namespace BTS
{
    public partial class ConfigWnd
    {
        /// <summary>
        /// 推送配置(GPU_KUNSHAN 模式显示)的导航项和面板, 由 InitializeComponent 建立
        /// </summary>
        private ButtonItem btnItemTypeWELNOTROConfig;

        private PanelEx pnlWELNOTROConfig;

        // 下面三个模式在代码里没有自己的设备/夹具布局, 与其他没有布局的模式一样取通用缺省值

        private void SetDefaultXwdDcr256chConfig(SystemSet sysSet)
        {
            SetDefaultNormalConfig(sysSet);
        }

        private void SetDefaultDESAIConfig(SystemSet sysSet)
        {
            SetDefaultNormalConfig(sysSet);
        }

        private void SetDefaultXJTNSortingConfig(SystemSet sysSet)
        {
            SetDefaultNormalConfig(sysSet);
        }
    }
}
