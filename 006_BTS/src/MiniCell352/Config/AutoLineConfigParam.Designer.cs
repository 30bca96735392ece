using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigParam
    {
        private void RefreshLanguage()
        {
            this.checkBoxIsPresChgeFormation.Text = Common.Resource.Resource.LineConfigText1;
            this.lblCaliPath.Text = Common.Resource.Resource.LineConfigText2;
            this.lblExpInterval.Text = Common.Resource.Resource.LineConfigText3;
            this.lblBackAll.Text = Common.Resource.Resource.LineConfigText4;
            this.lblExportThreadCnt.Text = Common.Resource.Resource.numberofexportthreads;
            this.groupBarcode.Text = Common.Resource.Resource.barcode;
            this.btnBarcodeFromFTS.Text = Common.Resource.Resource.LineConfigText6;
            this.checkLoadTxt.Text = Common.Resource.Resource.LineConfigText7;
            this.radioBarcodeFromMES.Text = Common.Resource.Resource.LineConfigText8;
            this.btnBarcodeCustom.Text = Common.Resource.Resource.SpecifiedPath;
            this.btnBarcodeFromScheduling.Text = Common.Resource.Resource.LineConfigText10;
            this.groupStep.Text = Common.Resource.Resource.StepFile;
            this.radioStepFromFTS.Text = Common.Resource.Resource.getstepfilepathfromFTS;
            this.radioStepMES.Text = Common.Resource.Resource.getworkstepfilefromMES;
            this.radioStepBIS.Text = Common.Resource.Resource.getstepfilepathfromBIS;
            this.lblIFactoryURL.Text = Common.Resource.Resource.LineConfigText14;
            this.btnStepCustom.Text = Common.Resource.Resource.LineConfigText15;
            this.btnStepFromStf.Text = Common.Resource.Resource.LineConfigText16;
            this.lblTrayIDAndRetestPath.Text = Common.Resource.Resource.LineConfigText17;
            this.checkBoxDebug.Text = Common.Resource.Resource.LineConfigText18;
            this.lblBackUpPath.Text = Common.Resource.Resource.LineConfigText19;
            this.groupTimeSet.Text = Common.Resource.Resource.M352Resource14;
            this.lb_exportDataUnit.Text = Common.Resource.Resource.group;
            this.lb_exportDataCount.Text = Common.Resource.Resource.LineConfigText21;
            this.lblBisCount.Text = Common.Resource.Resource.Times;
            this.lblCompressInterval.Text = Common.Resource.Resource.compressioninterval;
            this.lblCompressIntervalUnit.Text = Common.Resource.Resource.days;
            this.lblBisReqInterval.Text = Common.Resource.Resource.timeintervalfromBIS;
            this.lblBisReqCount.Text = Common.Resource.Resource.maximumfromBIS;
            this.lblBisReqIntervalUnit.Text = Common.Resource.Resource.Second; 
            this.ckb_ngDispose.Text = Common.Resource.Resource.LineConfigText25;
            this.checkBoxGetRetestPath.Text = Common.Resource.Resource.LineConfigText26;
            this.groupStepxjtn.Text = Common.Resource.Resource.StepFile;
            this.lblfix1stepfile.Text = Common.Resource.Resource.fix1FilePath+":";
            this.lblfix2stepfile.Text = Common.Resource.Resource.fix2FilePath+":";
            this.checkBoxStepID254.Text = Common.Resource.Resource.StepID254;
            this.radioStepWCF.Text = Common.Resource.Resource.getworkstepfilefromWCF;
            this.ckbShowWndSelect.Text = Common.Resource.Resource.ShowWndSelect;
            this.radioStepBisPath.Text = Common.Resource.Resource.StepBisPath;
            this.checkBoxPressDouble.Text = Common.Resource.Resource.PressDouble;
            this.grpAdvancedProtectionParam.Text = Common.Resource.Resource.AdvancedProtectionParameters;
            this.rbDefaultPath.Text = Common.Resource.Resource.TheDefaultPath;
            this.rbSpecifiedPath.Text = Common.Resource.Resource.SpecifiedPath;
            this.checkBoxSendResult.Text = Common.Resource.Resource.NoResultsForAllNG;
            this.toolTip1.SetToolTip(this.checkBoxSendResult, "防呆->NG通道个数不能为0");
            this.labUnitSecond.Text = Common.Resource.Resource.Second;
            this.labLineStatusChangeInterval.Text = Common.Resource.Resource.LineStatusChangeInterval;
            this.btnStepConvert.Text = Common.Resource.Resource.CSVProcessConversion;
            this.lblMLNetworkAddr.Text = Common.Resource.Resource.MLNetworkAddr+":";
            this.checkBoxDetailedData.Text = Common.Resource.Resource.export + Common.Resource.Resource.SingleChannelDetailedData;
            this.ckbBackUpBar.Text = Common.Resource.Resource.BackUpBarcodeFile;
            this.lblBackUpBar.Text = Common.Resource.Resource.BackUpBarcodeDir + ":"; 
            this.ckbEnableAldetorStep.Text = Common.Resource.Resource.EnableAldetorStep;
            this.groupStepSet_WH_LT_Auto.Text = Common.Resource.Resource.StepFile;
            this.lblFullCheck.Text = Common.Resource.Resource.fullCheck;
            this.lblSpotCheck.Text = Common.Resource.Resource.spotCheck;
            this.lblExportUnit.Text = Common.Resource.Resource.piece;
            this.lblCap.Text = Common.Resource.Resource.cap;
            this.lblForm.Text = Common.Resource.Resource.formation;
            this.ckbCheduling.Text = Common.Resource.Resource.LineConfigText10;
            this.chk100hz.Text = "10HZ" + Common.Resource.Resource.Sampling;
            this.grpstepfile_DALRONO_Shorting.Text = Common.Resource.Resource.StepFile;
            this.ckExcelStep.Text = Common.Resource.Resource.excelType;
            this.ckProgessCSV.Text = Common.Resource.Resource.csvType;
            this.ckbMselectxml.Text = Common.Resource.Resource.manualGetStep;
            this.radioButtonLowGroup.Text = Common.Resource.Resource.lowGroup;
            this.radioButtonHightGroup.Text = Common.Resource.Resource.highGroup;
            this.checkBoxGroup.Text = Common.Resource.Resource.groups;
            this.grpMBStartProcess.Text = Common.Resource.Resource.mbStartProgress;
            this.rbDefaultProcess.Text = Common.Resource.Resource.defaultProgress;
            this.rbSimpleProcess.Text = Common.Resource.Resource.simpleProgress;
            this.ckChlOnLine.Text = Common.Resource.Resource.execChlConfcheck;
            this.rbDischargeProcess1.Text = Common.Resource.Resource.curr1Progress;
            this.rbDischargeProcess2.Text = Common.Resource.Resource.curr2Progress;
            this.rbMESGetProcess.Text = Common.Resource.Resource.mesAutoGetProgressType;
            this.rbCapProcess.Text = Common.Resource.Resource.capProgress;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnfix1stepfile_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            dlg.IsFolderPicker = true;
            Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult result = dlg.ShowDialog();
            if (result == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                this.textfix1stepfile.Text = dlg.FileName;
            }
        }

        private void btnfix2stepfile_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            dlg.IsFolderPicker = true;
            Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult result = dlg.ShowDialog();
            if (result == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                this.textfix2stepfile.Text = dlg.FileName;
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void btnCsvSelStep_Click(object sender, EventArgs e)
        {
            Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog dlg = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog();
            dlg.IsFolderPicker = true;
            Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult result = dlg.ShowDialog();
            if (result == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok)
            {
                this.txtCsvStepFolder.Text = dlg.FileName;
            }
        }

        private void btnStepConvert_CheckedChanged(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                StepConvertCheck();
            }
        }

        private void ControlHidingSettings()
        {
            if ((_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XJTNColorType2Start)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_M2OKStart)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52Start)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L80Start)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L90Start)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52_309_Start)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_C2DaYuanT_OkStart)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52BStart)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WH_LT_AutoStart)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S91Start)
                     || (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L91Start)
                     || Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                this.groupStep.Visible = false;
            }
            else
            {
                this.groupStep.Visible = true;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XJTNColorType2Start)
            {
                this.groupStepxjtn.Visible = true;
            }
            else
            {
                this.groupStepxjtn.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WH_LT_AutoStart)
            {
                this.groupStepSet_WH_LT_Auto.Visible = true;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WH_LT_AutoStart || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S91Start || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L91Start)
            {
                this.groupTimeSet.Visible = false;
            }

            if ((_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C2DaYuanStart) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_M2OKStart) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PRILETIX130Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C2AJZStart) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.QH_C2BStart) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L80Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52_309_Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_C2DaYuanT_OkStart) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L90Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S80Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S81Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.WH_LT_AutoStart) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S91Start) ||
                (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L91Start)
                )

            {
                this.groupBarcode.Visible = false;
            }
            else
            {
                this.groupBarcode.Visible = true;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C2DaYuanStart
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_M2OKStart
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.M2OKStart)
            {
                pnlDebug.Visible = false;
            }
            else
            {
                pnlDebug.Visible = true;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.C2DaYuanStart || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.M2OKStart)
            {
                pnlExportThreadCnt.Visible = false;
                pnlExpInterval.Visible = false;
            }
            else
            {
                pnlExportThreadCnt.Visible = true;
                pnlExpInterval.Visible = true;
            }

            bool bTrayIDAndRetestPath = false;
            if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee) && !Common.SystemSet.Is10PPMLogistics(_sysConfigParam.sysSet.StartModee))
            {
                bTrayIDAndRetestPath = true;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_M2OKStart)
            {
                bTrayIDAndRetestPath = false;
            }

            if (bTrayIDAndRetestPath)
            {
                pnlTrayIDAndRetestPath.Visible = true;
            }
            else
            {
                pnlTrayIDAndRetestPath.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PowerOnlyStart)
            {
                this.pnlTrayIDAndRetestPath.Visible = false;
                this.groupTimeSet.Height = 80;
            }

             
            bool bSharePath = false;
            if (Common.SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee))
            {
                if (((_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.BPC_L350Start)
                && (!Common.SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee)) 
                && (!Common.SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee)) 
                && (!Common.SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee)))

                && (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.CBLStart)
                && (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.NewWellStart)
                && (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.HenStart)
                && (_sysConfigParam.sysSet.StartModee != Common.SystemSet.StartMode.SHLDStart))
                {
                    bSharePath = true;
                }

            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L80Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L52_309_Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L90Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S80Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.S81Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.L91Start)
            {
                bSharePath = true;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_M2OKStart)
            {
                bSharePath = false;
            }

            if (bSharePath)
            {
                pnlSharePath.Visible = true;
            }
            else
            {
                pnlSharePath.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BPC_L350Start
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.MCStart)
            {
                pnlCaliPath.Visible = true;
            }
            else
            {
                pnlCaliPath.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BackupCStart)
            {
                pnlIsPresChgeFormation.Visible = true;
            }
            else
            {
                pnlIsPresChgeFormation.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.M2OKStart || Common.SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                pnlBackUpBox.Visible = false;
            }
            else
            {
                pnlBackUpBox.Visible = true;
            }

            if (Common.SystemSet.IsM2(_sysConfigParam.sysSet.StartModee))
            {
                grpBackUpBar.Visible = true;
            }
            else
            {
                grpBackUpBar.Visible = false;
            }

            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ST_M2OKStart)
            {
                pnlGetRetestPath.Visible = false;
            }
            else
            {
                pnlGetRetestPath.Visible = true;
            }

           
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AldetorCoverNanjingNW_L52
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AldetorCoverNanjingNW_C2
               || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AldetorCoverNanjingEG_Switch
                  || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AldetorCoverNanjingNW_Switch)
            {
                ckbMselectxml.Visible = true;
            }
            else
            {
                ckbMselectxml.Visible = false;
            }

            InitHideAutomaticLayout(this);
        }

        private void btnStepBisPath_CheckedChanged(object sender, EventArgs e)
        {
            StepBisPathCheck();
        }

        private void StepBisPathCheck()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.PowerOnlyStart)
            {
                return;
            }
            if (this.radioStepBisPath.Checked)
            {
                StepBisPathAttributeSet(true);
            }
            else
            {
                StepBisPathAttributeSet(false);
            }
        }

        private void StepBisPathAttributeSet(bool bCheck = true)
        {
            this.txtStepBisPath.ReadOnly = !bCheck;
            this.btnStepBisPathSelPath.Enabled = bCheck;
        }

        private void StepBisPathVisible(bool bVisible = true)
        {
            this.radioStepBisPath.Visible = bVisible;
            this.txtStepBisPath.Visible = bVisible;
            this.btnStepBisPathSelPath.Visible = bVisible;
        }

        

        private void StepConvertVisible(bool bVisible = true)
        {
            this.btnStepConvert.Visible = bVisible;
            this.txtCsvStepFolder.Visible = bVisible;
            this.btnCsvSelStep.Visible = bVisible;
            this.checkBoxPressDouble.Visible = bVisible;
        }

        private void StepConvertCheck()
        {
            bool bCheck = this.btnStepConvert.Checked;
            this.btnCsvSelStep.Enabled = bCheck;
            this.checkBoxPressDouble.Enabled = bCheck;
        }

        private void checkBoxGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxGroup.Checked)
            {
                this.radioButtonHightGroup.Enabled = true;
                this.radioButtonLowGroup.Enabled = true;
            }
            else
            {
                this.radioButtonHightGroup.Enabled = false;
                this.radioButtonLowGroup.Enabled = false;
            }
        }

        private void rbSpecifiedPath_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSpecifiedPath.Checked)
            {
                this.btnSpecifiedPath.Enabled = true;
                this.txtSpecifiedPath.ReadOnly = false;
            }
            else
            {
                this.btnSpecifiedPath.Enabled = false;
                this.txtSpecifiedPath.ReadOnly = true;
            }
        }

        private void btnSpecifiedPath_Click(object sender, EventArgs e)
        {
            //打开文件浏览器选择XML文件路径
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Common.Resource.Resource.AdvancedProtectionParameters + "(*.xml*)|*.xml*";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtSpecifiedPath.Text = openFileDialog.FileName;
            }
        }

        private void btnCapStepFileDir_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xml | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtCapStepFileName.Text = openFileDialog.FileName;
                _sysConfig.CapstepFileName = openFileDialog.FileName;
            }
        }

        private void btnDischargeStepFileDir1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xml | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDischargeStepFileName1.Text = openFileDialog.FileName;
                _sysConfig.DischargestepFileName1 = openFileDialog.FileName;
            }
        }

        private void btnDischargeStepFileDir2_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xml | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDischargeStepFileName2.Text = openFileDialog.FileName;
                _sysConfig.DischargestepFileName2 = openFileDialog.FileName;
            }
        }

        private void btnStepWHLTAutoAllSelPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xml | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtWHLTAutoAllCheck.Text = openFileDialog.FileName;
            }
        }

        private void btnStepWHLTAutoSpotSelPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.xml | *.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtWHLTAutoSpotCheck.Text = openFileDialog.FileName;
            }
        }
    }
}
