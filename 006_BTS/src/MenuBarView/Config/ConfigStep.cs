using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 工步 - 编辑和启动
    /// </summary>
    public class ConfigStep : ConfigPage
    {
        CheckBoxX ckbMustSetCreator;
        LimitTextBox txtDefaultFormPath;
        ComboBox cmbPrtWhenSingleStart;
        CheckBoxX ckbNominalSpecificCap;

        public ConfigStep()
        {
            ckbMustSetCreator = AddCheck("工步必须填写创建者");
            txtDefaultFormPath = AddText("工步文件缺省目录", LimitTextBox.InputType.Normal, null, 300);
            cmbPrtWhenSingleStart = AddCombo<SystemSet.AdvancedType>("单通道启动的保护");
            ckbNominalSpecificCap = AddCheck("按标称比容量设置");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbMustSetCreator.Checked = sysSet.MustSetCreator;
            txtDefaultFormPath.Text = sysSet.DefaultFormPath;
            SetCombo(cmbPrtWhenSingleStart, sysSet.PrtWhenSingleStartt);
            ckbNominalSpecificCap.Checked = sysSet.IsNominalSpecificCap;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.MustSetCreator = ckbMustSetCreator.Checked;
            sysSet.DefaultFormPath = txtDefaultFormPath.Text.Trim();
            sysSet.PrtWhenSingleStartt = GetCombo(cmbPrtWhenSingleStart, sysSet.PrtWhenSingleStartt);
            sysSet.IsNominalSpecificCap = ckbNominalSpecificCap.Checked;
        }
    }
}
