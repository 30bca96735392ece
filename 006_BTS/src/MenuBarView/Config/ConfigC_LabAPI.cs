using Common;
using CommonCtrl;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 实验室API(C_LabApi模式的TCP/UDP端口, 见 BTS.PipeAPI.ServerManager)
    /// </summary>
    public class ConfigC_LabAPI : ConfigPage
    {
        LimitTextBox txtPortTCP;
        LimitTextBox txtPortUDP;

        public ConfigC_LabAPI()
        {
            txtPortTCP = AddText("TCP端口", LimitTextBox.InputType.UInt);
            txtPortUDP = AddText("UDP端口", LimitTextBox.InputType.UInt);
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            txtPortTCP.Text = sysSet.PortTCP.ToString();
            txtPortUDP.Text = sysSet.PortUDP.ToString();
        }

        /// <summary>
        /// 端口只取 1~65535, 其他输入保留原值
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            int n;
            if (int.TryParse(txtPortTCP.Text, out n) && n > 0 && n <= 65535) sysSet.PortTCP = n;
            if (int.TryParse(txtPortUDP.Text, out n) && n > 0 && n <= 65535) sysSet.PortUDP = n;
        }
    }
}
