using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 条码
    /// </summary>
    public class ConfigBarcode : ConfigPage
    {
        ComboBox cmbBarcodeFileType;
        LimitTextBox txtBarcodeLength;
        LimitTextBox txtBarcodeCountEachUnit;
        CheckBoxX ckbAllowSmallLetter;
        CheckBoxX ckbSaveBarcodeUnAuto;
        CheckBoxX ckbSaveSingleRemarkUnAuto;
        ComboBox cmbNoBarcodeWhenStart;
        CheckBoxX ckbCheckHisBarcodeRepeate;
        ComboBox cmbRepeatWhenHisBarcode;
        CheckBoxX ckbMustSetSn;

        public ConfigBarcode()
        {
            cmbBarcodeFileType = AddCombo<SystemSet.BarcodeFileType>("条码文件类型");
            txtBarcodeLength = AddText("条码长度(0:不限)", LimitTextBox.InputType.UInt);
            txtBarcodeCountEachUnit = AddText("每单元条码数", LimitTextBox.InputType.UInt);
            ckbAllowSmallLetter = AddCheck("条码允许小写字母");
            ckbSaveBarcodeUnAuto = AddCheck("条码不自动保存");
            ckbSaveSingleRemarkUnAuto = AddCheck("单通道备注不自动保存");
            cmbNoBarcodeWhenStart = AddCombo<SystemSet.TipType>("启动时无条码");
            ckbCheckHisBarcodeRepeate = AddCheck("检查历史条码重复");
            cmbRepeatWhenHisBarcode = AddCombo<SystemSet.TipType>("历史条码重复时");
            ckbMustSetSn = AddCheck("必须输入SN");
        }

        /// <summary>
        /// 条码文件类型随启动模式而定(切换模式时各模式的缺省值会改它), 所以只在 bSetStartMode 时刷新;
        /// 导入和恢复默认不改变启动模式, 也就保留界面上的条码文件类型
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet, bool bSetStartMode)
        {
            if (bSetStartMode || cmbBarcodeFileType.SelectedItem == null)
            {
                SetCombo(cmbBarcodeFileType, sysSet.BarcodeFileTypee);
            }
            txtBarcodeLength.Text = sysSet.BarcodeLength.ToString();
            txtBarcodeCountEachUnit.Text = sysSet.BarcodeCountEachUnit.ToString();
            ckbAllowSmallLetter.Checked = sysSet.AllowSmallLetterBarcode;
            ckbSaveBarcodeUnAuto.Checked = sysSet.SaveBarcodeUnAuto;
            ckbSaveSingleRemarkUnAuto.Checked = sysSet.SaveSingleRemarkUnAuto;
            SetCombo(cmbNoBarcodeWhenStart, sysSet.NoBarcodeWhenStart);
            ckbCheckHisBarcodeRepeate.Checked = sysSet.CheckHisBarcodeRepeate;
            SetCombo(cmbRepeatWhenHisBarcode, sysSet.RepeatWhenHisBarcode);
            ckbMustSetSn.Checked = sysSet.MustSetSn;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = GetCombo(cmbBarcodeFileType, sysSet.BarcodeFileTypee);
            int n;
            // 空或非数字时保留原值
            if (int.TryParse(txtBarcodeLength.Text, out n)) sysSet.BarcodeLength = n;
            uint u;
            if (uint.TryParse(txtBarcodeCountEachUnit.Text, out u)) sysSet.BarcodeCountEachUnit = u;
            sysSet.AllowSmallLetterBarcode = ckbAllowSmallLetter.Checked;
            sysSet.SaveBarcodeUnAuto = ckbSaveBarcodeUnAuto.Checked;
            sysSet.SaveSingleRemarkUnAuto = ckbSaveSingleRemarkUnAuto.Checked;
            sysSet.NoBarcodeWhenStart = GetCombo(cmbNoBarcodeWhenStart, sysSet.NoBarcodeWhenStart);
            sysSet.CheckHisBarcodeRepeate = ckbCheckHisBarcodeRepeate.Checked;
            sysSet.RepeatWhenHisBarcode = GetCombo(cmbRepeatWhenHisBarcode, sysSet.RepeatWhenHisBarcode);
            sysSet.MustSetSn = ckbMustSetSn.Checked;
        }
    }
}
