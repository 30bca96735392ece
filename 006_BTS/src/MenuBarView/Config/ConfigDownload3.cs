using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 数据下载 - 自动备份
    /// </summary>
    public class ConfigDownload3 : ConfigPage
    {
        CheckBoxX ckbAutoBackupMoreFile;
        ComboBox cmbBackupFileNameType;

        public ConfigDownload3()
        {
            ckbAutoBackupMoreFile = AddCheck("自动备份多个文件");
            cmbBackupFileNameType = AddCombo<BackupParam.FileNameType>("备份文件名缺省组成");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbAutoBackupMoreFile.Checked = sysSet.AutoBackupMoreFile;
            SetCombo(cmbBackupFileNameType, sysSet.BackupDefaultFileNameType);
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.AutoBackupMoreFile = ckbAutoBackupMoreFile.Checked;
            sysSet.BackupDefaultFileNameType = GetCombo(cmbBackupFileNameType, sysSet.BackupDefaultFileNameType);
        }
    }
}
