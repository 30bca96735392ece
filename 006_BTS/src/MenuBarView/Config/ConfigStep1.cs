using Common;
using DevComponents.DotNetBar.Controls;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置: 工步 - 恒流转恒压、接续和上传
    /// </summary>
    public class ConfigStep1 : ConfigPage
    {
        CheckBoxX ckbCCToCV;
        CheckBoxX ckbCCToCVCurr;
        CheckBoxX ckbDCToDV;
        CheckBoxX ckbDCToDVCurr;
        CheckBoxX ckbHisContinueWorking;
        CheckBoxX ckbTipWhetherUploadApple;

        public ConfigStep1()
        {
            ckbCCToCV = AddCheck("恒流充电转恒压");
            ckbCCToCVCurr = AddCheck("恒流转恒压按截止电流");
            ckbDCToDV = AddCheck("恒流放电转恒压");
            ckbDCToDVCurr = AddCheck("恒流放电转恒压按截止电流");
            ckbHisContinueWorking = AddCheck("历史接续后继续工作");
            ckbTipWhetherUploadApple = AddCheck("启动时询问是否上传");
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbCCToCV.Checked = sysSet.IsCCToCV;
            ckbCCToCVCurr.Checked = sysSet.IsCCToCVCurr;
            ckbDCToDV.Checked = sysSet.IsDCToDV;
            ckbDCToDVCurr.Checked = sysSet.IsDCToDVCurr;
            ckbHisContinueWorking.Checked = sysSet.IsHisContinueWorking;
            ckbTipWhetherUploadApple.Checked = sysSet.TipWhetherUploadApple;
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.IsCCToCV = ckbCCToCV.Checked;
            sysSet.IsCCToCVCurr = ckbCCToCVCurr.Checked;
            sysSet.IsDCToDV = ckbDCToDV.Checked;
            sysSet.IsDCToDVCurr = ckbDCToDVCurr.Checked;
            sysSet.IsHisContinueWorking = ckbHisContinueWorking.Checked;
            sysSet.TipWhetherUploadApple = ckbTipWhetherUploadApple.Checked;
        }
    }
}
