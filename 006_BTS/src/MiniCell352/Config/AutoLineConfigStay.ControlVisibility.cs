/*
 * Sets which controls of the stay configuration form are visible, read-only or enabled, and
 * resizes the auto-lock group, all according to the start mode in
 * _sysConfigParam.sysSet.StartModee. The start-mode methods read only that field, so their result
 * depends on it alone. Its checkbox handlers enable or disable related inputs from the current
 * check state. Its browse buttons open folder pickers whose chosen path goes into a text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using DevComponents.DotNetBar.Controls;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigStay : AutoLineConfigForm
    {
        #region 在库设置

        /// <summary>
        /// 初始化自动锁定组隐藏布局
        /// </summary>
        private void grpAutoLockInitHideAutomaticLayout()
        {
            // The OQC_IROCV and OQC_Rcheck modes hide the whole auto-lock panel, and every other
            // mode shows it.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OQC_IROCV || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OQC_Rcheck)
            {
                pnlAutoLock.Visible = false;
            }
            else
            {
                pnlAutoLock.Visible = true;
            }

            //自动锁BIS项目，电压开启
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS_N)
            {
                ckb_DCVoltValue.Visible = true;
            }
            else
            {
                ckb_DCVoltValue.Visible = false;
            }

            //整组锁

            if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                //锁容
                pnlTotalLock.Visible = true;
            }
            else
            {
                pnlTotalLock.Visible = false;
            }

            //检查工步
            if (SystemSet.IsM2(_sysConfigParam.sysSet.StartModee))
            {
                grpCheckNumberSteps.Visible = true;
            }
            else
            {
                grpCheckNumberSteps.Visible = false;
            }

            // The step ID checkbox is shown only for the exact modes WX and M, which are compared
            // directly rather than through a SystemSet helper.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WX || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M)
            {
                ckb_StepID.Visible = true;
            }
            else
            {
                ckb_StepID.Visible = false;
            }

            // Both controls are hidden first, so only the IsAtl branch below can show them, and a
            // state left from an earlier call does not carry over.
            groupPanelStepStaySet.Visible = false;
            checkBoxJudgeStepDirHOrL.Visible = false;

            if (SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                groupPanelStepStaySet.Visible = true;
                // This outer test admits SEC_IROCV and SEC_Tray, but only SEC_Tray also shows the
                // direction checkbox, so SEC_IROCV gets the step stay group without it.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SEC_IROCV || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SEC_Tray)
                {
                    if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SEC_Tray)
                        checkBoxJudgeStepDirHOrL.Visible = true;
                }
            }

            //自动锁定高度
            InitHideAutomaticLayout(grpAutoLock);
            // The height is set after InitHideAutomaticLayout, and the first matching branch wins:
            // BIS or BIS_N gives 140, IsWX 120, OQC 50, IsAtl 110 and any other mode 90. For
            // example, a mode that both IsWX and IsAtl accept gets 120 because IsWX is tested
            // first.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS_N)
            {
                grpAutoLock.Height = 140;
            }
            else if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                grpAutoLock.Height = 120;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OQC_IROCV || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.OQC_Rcheck)
            {
                grpAutoLock.Height = 50;
            }
            else if (SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                grpAutoLock.Height = 110;
            }
            else
            {
                grpAutoLock.Height = 90;
            }
        }

        /// <summary>
        /// For the seven listed modes it hides the barcode matching controls and moves the
        /// move-barcode checkbox into their place; other modes may hide the auto-lock inputs or
        /// make the product counts read-only.
        /// </summary>
        private void groupBarcodeTrayInitHide()
        {
            if(_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SEC_Stay
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WX352_Robot_Stay
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WX352Q
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WX352Q2
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Atl352
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.hy352_1
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WX762
                )
            {
                checkBoxBarcode.Visible = false;
                checkBarcodeAndStepName.Visible = false;
                this.TextMatchStartPos.Visible = false;
                this.TextMatchEndPos.Visible = false;
                lblStartPoint.Visible = false;
                lblEndPoint.Visible = false;
                label3.Visible = false;

                // Point is a struct, so point is a copy of the barcode checkbox location, and the
                // move-barcode checkbox takes over that hidden slot.
                Point point = checkBoxBarcode.Location;
                point.X = checkBoxBarcode.Location.X;
                this.checkBoxMoveBarcode.Location = point;

                // Each label keeps its own X and takes the barcode checkbox's Y, so with
                // checkBoxBarcode at (10,40) and lblStartPoint at (200,70), the label moves to
                // (200,40).
                point.X = lblStartPoint.Location.X;
                this.lblStartPoint.Location = point;
                point.X = lblEndPoint.Location.X;
                this.lblEndPoint.Location = point;
                point.X = label3.Location.X;
                this.label3.Location = point;
            }
            //4SAP参数调整 不需要自动锁
            else if(_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.WXR4SAP)
            {
                // WXR4SAP is tested before the IsWX branch, so this mode hides the auto-lock and
                // normal product inputs instead of making them read-only.
                chkAutoLock.Visible = false;
                lmtxtAutoLock.Visible = false;
                lblAutoLock.Visible = false;

                lmtxtNormalProduct.Visible = false;
                lmtxtNormal2Product.Visible = false;
                lblNormalProduct.Visible = false;
            }
            //整组锁时，不可手动更改
            else if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                // These inputs stay visible but read-only, so their values still show while the
                // user cannot edit them.
                lmtxtNormalProduct.ReadOnly = true;
                lmtxtNormal2Product.ReadOnly = true;
                lmtxtTotalProduct.ReadOnly = true;
                lmtxtTotal2Product.ReadOnly = true;               
            }
        }

        /// <summary>
        /// With the default true all three retest protected channel controls are shown, and with
        /// false all three are hidden together.
        /// </summary>
        private void RetestProtectedChlNoVisible(bool bVisible = true)
        {
            lblRetestProtectedChlNo.Visible = bVisible;
            lblRetestProtectedChlNoEx.Visible = bVisible;
            textRetestProtectedChlNo.Visible = bVisible;
        }

        /// <summary>
        /// This method only shows the fixed export time controls, and nothing in it hides them
        /// again.
        /// </summary>
        private void ExpoertTimeVisble()
        {
            lblFixExportTime.Visible = true;
            txtFixEcportTime.Visible = true;
            lblFixExportTimeEx.Visible = true;
        }

        /// <summary>
        /// 条码与工步名称匹配
        /// </summary>
        private void BarcodeAndStepNameCheck()
        {
            // The match start and end positions are editable only while the barcode and step name
            // match is checked, and they follow that state only when this method runs.
            if (checkBarcodeAndStepName.Checked == true)
            {
                TextMatchStartPos.Enabled = true;
                TextMatchEndPos.Enabled = true;
            }
            else
            {
                TextMatchStartPos.Enabled = false;
                TextMatchEndPos.Enabled = false;
            }
        }

        private void InitAutoLockTip()
        {
            // BIS projects other than FTW get "BIS" in the auto-lock tooltip and SEC_Tray gets
            // "MES". Any other mode leaves the tooltip as it was.
            if (SystemSet.IsBisProj(_sysConfigParam.sysSet.StartModee) && (!SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee)))
            {
                toolTip1.SetToolTip(lblNormalProduct, string.Format(Resource1.AutoLockTip, "BIS"));
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SEC_Tray)
            {
                toolTip1.SetToolTip(lblNormalProduct, string.Format(Resource1.AutoLockTip, "MES"));
            }
        }
        #endregion


        #region 仓储OQC
        private void btnlecds_StoreDirectory_Click(object sender, EventArgs e)
        {
            // The dialog picks a folder, not a file. If the user cancels, the directory text is
            // left unchanged.
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                txtlecds_StoreDirectory.Text = dialog.FileName;
            }
        }
        #endregion

        #region
        private void chkboxMix_CheckedChanged(object sender, EventArgs e)
        {
            // The mix start and end inputs follow the mix checkbox, enabled when it is checked and
            // disabled when it is not.
            MixEnanle(chkboxMix.Checked);
        }

        private void MixEnanle(bool bEnable)
        {
            if (bEnable)
            {
                txtMixStart.Enabled = true;
                txtMixEnd.Enabled = true;
            }
            else
            {
                txtMixStart.Enabled = false;
                txtMixEnd.Enabled = false;
            }
        }
        #endregion

        #region 解除取片参数
        private void btnDisengageSampleDir_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                txtDisengageSampleDir.Text = dialog.FileName;
            }
        }

        #endregion
        #region CK和OQC共用事件
        /// <summary>
        /// This handler is shared by many checkboxes. It does nothing unless the sender is a
        /// CheckBox whose direct parent is a GroupBoxExBorder, so a checkbox placed deeper in
        /// nested containers has no effect.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null) { return; }
            CommonCtrl.GroupBoxExBorder gro = checkBox.Parent as CommonCtrl.GroupBoxExBorder;
            if (gro == null) { return; }

            EnableCtrol(gro, checkBox.Checked);
        }

        private void EnableCtrol(CommonCtrl.GroupBoxExBorder gro, bool bEnabled)
        {
            try
            {
                foreach (Control control in gro.Controls)
                {
                    // Checkboxes and labels are skipped, so the checkbox that raised the event
                    // stays clickable and can turn its group back on, and the captions keep their
                    // normal look.
                    if (control is CheckBox || control is Label || control is DevComponents.DotNetBar.LabelX)
                    {
                        continue;
                    }

                    // Only direct children of the group are changed, and a nested container is
                    // switched as a whole through its own Enabled.
                    control.Enabled = bEnabled;
                }
            }
            catch (Exception)
            {
                // The catch rethrows the same exception, so callers see the same failure as they
                // would without the try block.
                throw;
            }
        }

        private void btnBefortStartDir_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dialog = new CommonOpenFileDialog();
            dialog.IsFolderPicker = true;
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // A cancelled dialog leaves the before-start directory unchanged.
                txtBeforeStartDir.Text = dialog.FileName;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only when disposing is true and it
            // exists, and the base Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
