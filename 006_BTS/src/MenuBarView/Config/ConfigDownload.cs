using System.IO;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 数据下载(测试完成后的数据文件)
    /// </summary>
    public class ConfigDownload : ConfigPage
    {
        ComboBox cmbAutoSaveFileType;
        CheckBoxX ckbRenameIfNdaExist;
        CheckBoxX ckbCustomNdaFileName;
        CheckBoxX ckbExportCurrAbs;
        CheckBoxX ckbExportAutoBackup;
        LimitTextBox txtExistLgTestNameRoot;

        public ConfigDownload()
        {
            cmbAutoSaveFileType = AddCombo<SystemSet.AutoSaveFile>("测试完成时保存数据");
            ckbRenameIfNdaExist = AddCheck("数据文件已存在时重命名");
            ckbCustomNdaFileName = AddCheck("自定义数据文件名");
            ckbExportCurrAbs = AddCheck("导出电流取绝对值");
            ckbExportAutoBackup = AddCheck("导出时自动备份");
            txtExistLgTestNameRoot = AddText("测试名称根目录", LimitTextBox.InputType.Normal, null, 300);
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            SetCombo(cmbAutoSaveFileType, sysSet.AutoSaveFileType);
            ckbRenameIfNdaExist.Checked = sysSet.RenameIfNdaExist;
            ckbCustomNdaFileName.Checked = sysSet.IsCustomNdaFileName;
            ckbExportCurrAbs.Checked = sysSet.ExportCurrAbs;
            ckbExportAutoBackup.Checked = sysSet.ExportAutoBackup;
            txtExistLgTestNameRoot.Text = sysSet.ExistLgTestNameRoot;
        }

        /// <summary>
        /// 填了测试名称根目录时它必须存在(启动时在它下面找测试名称目录)
        /// </summary>
        public bool OnApply()
        {
            string dir = txtExistLgTestNameRoot.Text.Trim();
            if (dir.Length > 0 && !Directory.Exists(dir))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.ParamFormatErr, dir));
                txtExistLgTestNameRoot.Focus();
                return false;
            }
            return true;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.AutoSaveFileType = GetCombo(cmbAutoSaveFileType, sysSet.AutoSaveFileType);
            sysSet.RenameIfNdaExist = ckbRenameIfNdaExist.Checked;
            sysSet.IsCustomNdaFileName = ckbCustomNdaFileName.Checked;
            sysSet.ExportCurrAbs = ckbExportCurrAbs.Checked;
            sysSet.ExportAutoBackup = ckbExportAutoBackup.Checked;
            sysSet.ExistLgTestNameRoot = txtExistLgTestNameRoot.Text.Trim();
        }
    }
}
