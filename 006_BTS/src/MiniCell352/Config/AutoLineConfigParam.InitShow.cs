/*
 * Adapts the line configuration form to the start mode read from
 * _sysConfigParam.sysSet.StartModee, then handles the dialog buttons and check boxes that fill or
 * unlock its path fields. InitShow sets the visibility, text, position and size of controls in
 * three stages. First it places the scheduling barcode button. Then one long if/else-if chain lets
 * the first matching mode pick the step and barcode source options. Last, a run of independent
 * checks can show, hide or move the same controls again. The click handlers write a chosen path
 * into a text box only when the dialog returns OK, and the CheckedChanged handlers act only while
 * _enableEdit is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Microsoft.WindowsAPICodePack.Dialogs;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigParam : AutoLineConfigForm
    {
        /// <summary>
        /// Relies on statement order: a control set in the if/else-if chain keeps that state only
        /// if no later check touches it. For example, MELRETOR_1000V hides radioStepWCF in its
        /// chain branch, but the scheduling block near the end shows it again and moves it into the
        /// MES slot. When adding a mode, check every later block that lists it, and every SystemSet
        /// predicate that may match it.
        /// </summary>
        private void InitShow()
        {
            // ckPoint is where checkBoxStepID254 is placed for ATL modes near the end. It starts
            // at ckb_ngDispose's position. Only the Powder/M2020A branch switches it to
            // checkBoxStepID254's own position.
            Point ckPoint = new Point();
            ckPoint = ckb_ngDispose.Location;

            // Hidden by default; only the Aging_Curves block near the end shows it again.
            grpMBStartProcess.Visible = false;
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MELRETOR_1000V
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AUDIO
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IT_FAI
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IT_FAI
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SZ_ROUND_LINE
                || SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee)
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DIS_CHARGE_FAI
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.FRONT_SX
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.RTMS_CLASS_PRO
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SYNEVIK_GROUP
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Detailed
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HUBEI_LONGHU
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.JIANGSU_VST
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ATL_NORMAL_AllInOne_PELDARA
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BRIVONIA_LIGHTING
                || SystemSet.IsWX(_sysConfigParam.sysSet.StartModee)
                )
            {
                // Each mode in this list gets btnBarcodeFromScheduling moved onto the spot of
                // radioBarcodeFromMES and shown; a branch of the chain below may hide it again, as
                // the LY3Pt branch does.
                btnBarcodeFromScheduling.Location = radioBarcodeFromMES.Location;
                btnBarcodeFromScheduling.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_BRADETO_START)
            {
                // QH_BRADETO_START gets the same placement as the modes listed above.
                btnBarcodeFromScheduling.Location = radioBarcodeFromMES.Location;
                btnBarcodeFromScheduling.Visible = true;
            }

            // ALDETOR modes that are not LY3Pt take this branch first, so such a mode never
            // reaches the later branches of this chain, even if their lists name it. LY3Pt ALDETOR
            // modes fall through to the branches below.
            if ((SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee)) &&
                !SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                radioStepBIS.Visible = false;
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;//默认wcf隐藏
                btnBarcodeFromFTS.Visible = false;
                radioStepFromFTS.Visible = false;
                // M2010A_DXLMES hides the MES step option that was just shown for the other
                // ALDETOR modes.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M2010A_DXLMES)
                {
                    radioStepMES.Visible = false;
                }
                // The ALDETOR branch uses the LineConfigMdfText1 and LineConfigMdfText2 captions
                // for the request interval and count labels, the same pair the BIS_AUTO branch
                // uses, while several other branches use timeintervalfromBIS and maximumfromBIS.
                lblBisReqInterval.Text = Resource.LineConfigMdfText1;
                lblBisReqCount.Text = Resource.LineConfigMdfText2;
                // Only these modes within the ALDETOR branch replace the tray ID and retest path
                // caption; other modes keep its existing text.
                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.KEY_100 ||
                    SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee) || 
                    SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee) || 
                    SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee) || 
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_53 || 
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DCIR || 
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.RALMENIA ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BEIJING443)
                {
                    lblTrayIDAndRetestPath.Text = Resource.LineConfigMdfText3;
                }
            }
            else if (SystemSet.IsM2(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M1701B_CAPACITY)
            {
                // M2 modes and M1701B_CAPACITY offer MES as the step and barcode source, hide the
                // WCF and FTS options, and show ckbShowWndSelect.
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = true;

                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                ckbShowWndSelect.Visible = true;
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PRIRALOR_N1C)
            {
                // PRIRALOR_N1C hides the MES, WCF and FTS step options and the MES barcode option,
                // but still shows ckbShowWndSelect.
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = false;

                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                ckbShowWndSelect.Visible = true;
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
            }
            else if (SystemSet.IsWX(_sysConfigParam.sysSet.StartModee))
            {
                // WX modes put the WCF step option on the MES slot so it appears where MES would,
                // and hide the MES step and MES barcode options.
                radioStepWCF.Location = radioStepMES.Location;
                radioStepMES.Visible = false;
                radioStepWCF.Visible = true;
                radioBarcodeFromMES.Visible = false;

                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Powder || 
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M2020A_CAPACITY ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.K2AKAIMA || 
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HUBEI_LONGHU ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.JIANGSU_VST ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M1701A_DIR ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_51_MES ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_51 ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LGC_CALDATIA ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AUDIO ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IT_FAI ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LG_AGING_STB
                )
                    
            {
                // Powder, M2020A_CAPACITY and the other listed modes show the NG handling check
                // box, the export data count field with its labels and the progress CSV option,
                // and hide the MES barcode and FTS options. HUBEI_LONGHU, JIANGSU_VST, AUDIO and
                // IT_FAI are also in the first placement list, and this branch leaves the
                // scheduling button shown there untouched.
                ckb_ngDispose.Visible = true;
                radioBarcodeFromMES.Visible = false;
                lb_exportDataCount.Visible = true;
                ltxb_exportDataCount.Visible = true;
                lb_exportDataUnit.Visible = true;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                ckProgessCSV.Visible = true;
                // Makes the ATL block near the end keep checkBoxStepID254 at its own position
                // instead of moving it onto ckb_ngDispose, which this branch makes visible.
                ckPoint = checkBoxStepID254.Location;
                if(_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M2020A_CAPACITY || _sysConfigParam.sysSet.StartModee==SystemSet.StartMode.LG_AGING_STB)
                {
                    // M2020A_CAPACITY and LG_AGING_STB also show the load-text check box and the
                    // step conversion controls; the non-ATL block below hides checkLoadTxt again
                    // unless the mode also passes IsAtl.
                    checkLoadTxt.Visible = true;
                    StepConvertVisible(true);
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MELRETOR_1000V || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SZ_ROUND_LINE)
            {
                // MELRETOR_1000V and SZ_ROUND_LINE hide the BIS, FTS, MES and WCF step options and
                // the MES barcode option, and take steps through the STF button, which is both
                // enabled and shown. MELRETOR_1000V is also listed in the scheduling block further
                // down, which shows the WCF step option again.
                radioStepBIS.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                btnStepFromStf.Enabled = true;
                btnStepFromStf.Visible = true;
                radioBarcodeFromMES.Visible = false;
                lblBisReqInterval.Text = Resource.LineConfigMdfText4;
                lblBisReqCount.Text = Resource.LineConfigMdfText5;

            }
            else if (SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                // LY3Pt modes hide the other step and barcode options, including the scheduling
                // button the first block may have shown, and show only the FTS pair. A later LY3Pt
                // block moves that pair into the MES slots hidden here.
                radioStepBIS.Visible = false;
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = false;
                btnBarcodeFromScheduling.Visible = false;
                radioStepFromFTS.Visible = true;
                btnBarcodeFromFTS.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS_AUTO || SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                // BIS_AUTO and TJ_Space modes offer MES for both step and barcode. If BIS_AUTO is
                // not ATL, the non-ATL block hides its BIS request fields, and the BIS_AUTO block
                // right after that shows them again.
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioBarcodeFromMES.Visible = true;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                lblBisReqInterval.Text = Resource.LineConfigMdfText1;
                lblBisReqCount.Text = Resource.LineConfigMdfText2;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_COIN_WUXI || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_TRANSPOSE_WUXI ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_AUTO_SORTING_PRIDAVIK || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_ALVINO_WUXI ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_AUTO_SORTING_WENXIAN 
                )
            {
                // All five QH modes hide the BIS request interval and count fields and the
                // load-text check box, and first show MES as the step and barcode source, which
                // QH_COIN_WUXI keeps.
                radioStepBIS.Visible = false;
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = true;
                radioStepBIS.Visible = false;
                checkLoadTxt.Visible = false;
                lblBisReqInterval.Visible = false; lblBisReqInterval.Visible = false;
                textBoxBisTime.Visible = false; lblBisReqIntervalUnit.Visible = false;
                lblBisReqCount.Visible = false; textBoxMaxCnt.Visible = false;
                lblBisCount.Visible = false;

                if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_TRANSPOSE_WUXI ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_AUTO_SORTING_PRIDAVIK ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_ALVINO_WUXI ||
                    _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_AUTO_SORTING_WENXIAN
                    )
                {
                    // The four QH modes other than QH_COIN_WUXI replace the MES options just shown
                    // with the WCF step option and the scheduling barcode button; the QH block
                    // near the end adds the send-result panel for all five.
                    radioStepMES.Visible = false;
                    radioStepWCF.Visible = true;
                    radioBarcodeFromMES.Visible = false;
                    btnBarcodeFromScheduling.Visible = true;
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DORLEVEL_RECOVERABLE ||
                     _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DORLEVEL_LOWVOL ||
                     _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DORLEVEL_WING)
            {
                // DORLEVEL modes offer MES for step and barcode and use the timeintervalfromBIS
                // and maximumfromBIS captions.
                radioStepMES.Visible = true;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = true;
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SOLBEZA_POWER)
            {
                // SOLBEZA_POWER offers MES only as the barcode source and swaps groupStep for
                // grpstepfile_DALRONO_Shorting, placed at groupStep's position so it occupies the
                // same spot.
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = true;
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
                grpstepfile_DALRONO_Shorting.Visible = true;
                grpstepfile_DALRONO_Shorting.Location = groupStep.Location;
                groupStep.Visible = false;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.KUAISU_400AH)
            {
                // Same as the SOLBEZA_POWER branch, apart from the step group swap.
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = true;
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DALBERA_FCI_2 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DALBERA_FCI_3)
            {
                // DALBERA_FCI_2 and DALBERA_FCI_3 hide the BIS, WCF, FTS and MES step options and
                // the BIS request fields, and show the MES barcode option.
                radioStepBIS.Visible = false;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioStepMES.Visible = false;
                checkLoadTxt.Visible = false;
                lblBisReqInterval.Visible = false; lblBisReqInterval.Visible = false;
                textBoxBisTime.Visible = false; lblBisReqIntervalUnit.Visible = false;
                lblBisReqCount.Visible = false; textBoxMaxCnt.Visible = false;
                lblBisCount.Visible = false;
                radioBarcodeFromMES.Visible = true;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BP_SIZE_HBJS)
            {
                // BP_SIZE_HBJS offers MES for step and barcode and hides the BIS, WCF and FTS
                // options and the BIS request fields.
                radioStepMES.Visible = true;
                radioBarcodeFromMES.Visible = true;
                radioStepBIS.Visible = false;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                checkLoadTxt.Visible = false;
                lblBisReqInterval.Visible = false; lblBisReqInterval.Visible = false;
                textBoxBisTime.Visible = false; lblBisReqIntervalUnit.Visible = false;
                lblBisReqCount.Visible = false; textBoxMaxCnt.Visible = false;
                lblBisCount.Visible = false;

            }
            else
            {
                // A mode not matched above loses the MES, WCF and FTS step options and the MES
                // barcode option; radioStepBIS is not touched here and is decided by the ATL check
                // below.
                radioStepMES.Visible = false;
                radioStepWCF.Visible = false;
                radioStepFromFTS.Visible = false;
                btnBarcodeFromFTS.Visible = false;
                radioBarcodeFromMES.Visible = false; 
                lblBisReqInterval.Text = Resource.timeintervalfromBIS;
                lblBisReqCount.Text = Resource.maximumfromBIS;
            }

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.GA_INSPECT)
            {
                // GA_INSPECT hides the export thread count and export interval fields.
                lblExportThreadCnt.Visible = false; textExportThreadCnt.Visible = false;
                lblExportUnit.Visible = false;
                lmtxtExpInterval.Visible = false;
                lblExpInterval.Visible = false;
            }
            if (!SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee)) 
            {
                // Because this runs after the chain, every non-ATL mode loses the BIS step option,
                // the load-text check box and the BIS request fields, whatever the chain showed.
                radioStepBIS.Visible = false;
                checkLoadTxt.Visible = false;
                lblBisReqInterval.Visible = false; lblBisReqInterval.Visible = false;
                textBoxBisTime.Visible = false; lblBisReqIntervalUnit.Visible = false;
                lblBisReqCount.Visible = false; textBoxMaxCnt.Visible = false;
                lblBisCount.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS_AUTO)
            {
                // Must stay after the non-ATL block so BIS_AUTO gets these controls back even when
                // it is not ATL; above it, that block would hide them. In this method,
                // checkLoadTxt.Checked is loaded from _sysConfig.IsLoadTxt only here.
                checkLoadTxt.Visible = true;
                checkLoadTxt.Checked = _sysConfig.IsLoadTxt;
                lblBisReqInterval.Visible = true;
                textBoxBisTime.Visible = true; 
                lblBisReqIntervalUnit.Visible = true;
                lblBisReqCount.Visible = true; 
                textBoxMaxCnt.Visible = true;
                lblBisCount.Visible = true;
            }

            if (SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                // LY3Pt modes place the FTS step radio and FTS barcode button onto the MES step
                // and MES barcode positions, which their chain branch hid.
                radioStepFromFTS.Location = radioStepMES.Location;
                btnBarcodeFromFTS.Location = radioBarcodeFromMES.Location;
            }

            if (!SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee)) 
            {
                // textBoxBisTime2 is left visible only for FTW modes.
                textBoxBisTime2.Visible = false;
            }
            if (SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                // ATL modes show checkBoxStepID254 at ckPoint. Example: if ckb_ngDispose is at
                // (120, 60) and the mode is ATL but not in the Powder/M2020A branch, the check box
                // moves to (120, 60).
                checkBoxStepID254.Visible = true;
                checkBoxStepID254.Location = ckPoint;
            }

            if (SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee)
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_Curves
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.GA_CAPACITY
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SZLG
                 || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DG_SMART_LOGISTIC
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS_FT
                || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BP_SIZE)
            {
                // These modes get a fixed groupTimeSet height of 80 pixels; other modes keep the
                // height it already has.
                groupTimeSet.Height = 80;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MELRETOR_1000V)
            {
                // MELRETOR_1000V shows the high and low group radios. It enables them only if
                // checkBoxGroup is already checked when this runs; this method does not follow
                // later changes of that check box.
                grpGroup.Visible = true;
                radioButtonHightGroup.Visible = true;
                radioButtonLowGroup.Visible = true;
                if (checkBoxGroup.Checked)
                {
                    radioButtonHightGroup.Enabled = true;
                    radioButtonLowGroup.Enabled = true;
                }
                else
                {
                    radioButtonHightGroup.Enabled = false;
                    radioButtonLowGroup.Enabled = false;
                }
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_51 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LGC_CALDATIA ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_51_MES)
            {
                // Aging_51, LGC_CALDATIA and Aging_51_MES show the export data count field,
                // progress CSV, step conversion and BIS step path controls; any other mode calls
                // StepBisPathVisible(false).
                lb_exportDataCount.Visible = true;
                ltxb_exportDataCount.Visible = true;
                lb_exportDataUnit.Visible = true;
                radioStepBIS.Visible = false;
                ckProgessCSV.Visible = true;
                StepBisPathVisible(true);
                StepConvertVisible(true);
            }
            else
            {
                StepBisPathVisible(false);
            }

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_COIN_WUXI ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_TRANSPOSE_WUXI ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_AUTO_SORTING_PRIDAVIK ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_ALVINO_WUXI ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QH_AUTO_SORTING_WENXIAN 
                )
            {
                if(_sysConfigParam.sysSet.StartModee==SystemSet.StartMode.QH_COIN_WUXI)
                    StepConvertVisible(true);
                // All five QH modes show the send-result panel; QH_COIN_WUXI alone also shows the
                // step conversion controls.
                pnlSendRsult.Visible = true;
            }

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M2010C_CAPACITY ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Powder ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M2020A_CAPACITY ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.M1701A_DIR ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_51 ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_51_MES ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LGC_CALDATIA ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MELRETOR_1000V ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AUDIO ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.IT_FAI ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HUBEI_LONGHU||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SV_CB_LINE ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SZ_COIN_LINE ||
                _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LG_AGING_STB ||
                 _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.JIANGSU_VST 
                 || SystemSet.IsFTW(_sysConfigParam.sysSet.StartModee)
                )
            {
                // For these modes, the WCF step option and scheduling barcode button take the MES
                // step and MES barcode slots, overriding the chain, and ckProgessCSV moves onto
                // the MES row.
                radioStepWCF.Visible = true;
                btnBarcodeFromScheduling.Visible = true;

                radioStepWCF.Location = radioStepMES.Location;
                btnBarcodeFromScheduling.Location = radioBarcodeFromMES.Location;
                ckProgessCSV.Visible = true;
                // Keeps ckProgessCSV's X and takes radioStepMES's Y: at (300, 120) with
                // radioStepMES at (20, 40), it moves to (300, 40).
                Point point = new Point();
                point.X = ckProgessCSV.Location.X;
                point.Y = radioStepMES.Location.Y;
                ckProgessCSV.Location = point;
            }

            if(_sysConfigParam.sysSet.StartModee==SystemSet.StartMode.Detailed)
            {
                // Detailed shows the BIS step path field and its button directly, after the
                // StepBisPathVisible(false) call above, and enables the button.
                txtStepBisPath.Visible = true;
                btnStepBisPathSelPath.Visible = true;
                lblForm.Visible = true;
                lblCap.Visible = true;

                // lblForm and lblCap sit 30 pixels right of and 4 pixels below btnSelStep and
                // btnStepBisPathSelPath; with btnSelStep at (400, 50), lblForm goes to (430, 54).
                Point pade = btnSelStep.Location;
                pade.X = pade.X + 30;
                pade.Y = pade.Y + 4;
                lblForm.Location = pade;
                pade = btnStepBisPathSelPath.Location;
                pade.X = pade.X + 30;
                pade.Y = pade.Y + 4;
                lblCap.Location = pade;
                btnStepBisPathSelPath.Enabled = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_Curves)
            {
                // Aging_Curves is the only mode that shows grpMBStartProcess again after it was
                // hidden at the start; every other mode hides pnlMLNetworkAddr.
                pnlMLNetworkAddr.Visible = true;
                grpMBStartProcess.Visible = true;
            }
            else
            {
                pnlMLNetworkAddr.Visible = false;
            }
            if (SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee))
            {
                // These panels are only ever set visible here, never hidden, so other modes keep
                // whatever visibility they already had.
                pnlDetailedData.Visible = true;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Aging_53)
            {
                pnl100HZ.Visible = true;
            }
            if (SystemSet.IsALDETOR(_sysConfigParam.sysSet.StartModee))
            {
                pnlChlOnline.Visible = true;
                // The ALDETOR step option is shown only for ALDETOR modes and is explicitly hidden
                // otherwise.
                ckbEnableAldetorStep.Visible = true;
            }
            else
            {
                ckbEnableAldetorStep.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BP_SIZE)
            {
                // BP_SIZE shows ckExcelStep in ckbShowWndSelect's position.
                ckExcelStep.Visible = true;
                ckExcelStep.Location = ckbShowWndSelect.Location;
            }
        }

        /// <summary>
        /// BIS_FT picks a single .xml step file through a WinForms OpenFileDialog whose filter
        /// pairs the Resource.StepFile caption with *.xml. Other modes pick a folder with the
        /// Windows API Code Pack dialog in folder-picker mode. Both write to txtStepFolder only on
        /// OK, so cancelling keeps the previous value.
        /// </summary>
        private void btnSelStep_Click(object sender, EventArgs e)
        {
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BIS_FT)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = Resource.StepFile + "|*.xml";
                openFileDialog.RestoreDirectory = true;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    txtStepFolder.Text = openFileDialog.FileName;
                }
            }
            else
            {
                CommonOpenFileDialog folderBrowserDialog = new CommonOpenFileDialog();
                folderBrowserDialog.IsFolderPicker = true;
                if (CommonFileDialogResult.Ok == folderBrowserDialog.ShowDialog())
                {
                    txtStepFolder.Text = folderBrowserDialog.FileName;
                }
            }
        }

        private void btnSelBarcode_Click(object sender, EventArgs e)
        {
            // Picks a folder into txtBarcode; a cancelled dialog leaves the text box unchanged.
            CommonOpenFileDialog folderBrowserDialogCurveFilsPath = new CommonOpenFileDialog();
            folderBrowserDialogCurveFilsPath.IsFolderPicker = true;
            if (CommonFileDialogResult.Ok == folderBrowserDialogCurveFilsPath.ShowDialog())
            {
                txtBarcode.Text = folderBrowserDialogCurveFilsPath.FileName;
            }
        }

        private void btnCaliPath_Click(object sender, EventArgs e)
        {
            // Restricts the choice to .exe files, titles the dialog from
            // Resource.LineConfigMdfText6, and writes the choice to txtCaliPath only on OK.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "*.exe|*.exe";
            openFileDialog.Title = Resource.LineConfigMdfText6;
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                txtCaliPath.Text = openFileDialog.FileName;
            }
        }
        private void btnStepBisPathSelPath_Click(object sender, EventArgs e)
        {
            // Picks a folder into txtStepBisPath, the field the Detailed and Aging_51-style modes
            // show.
            CommonOpenFileDialog folderBrowserDialogCurveFilsPath = new CommonOpenFileDialog();
            folderBrowserDialogCurveFilsPath.IsFolderPicker = true;
            if (CommonFileDialogResult.Ok == folderBrowserDialogCurveFilsPath.ShowDialog())
            {
                txtStepBisPath.Text = folderBrowserDialogCurveFilsPath.FileName;
            }
        }

        private void btnStepCustom_CheckedChanged(object sender, EventArgs e)
        {
            // Enables btnSelStep exactly while btnStepCustom is checked, but only when _enableEdit
            // is true; with editing off, the button keeps its previous Enabled state however the
            // check changes.
            if (_enableEdit)
            {
                if (btnStepCustom.Checked)
                {
                    btnSelStep.Enabled = true;
                }
                else
                {
                    btnSelStep.Enabled = false;
                }
            }
        }

        private void btnBarcodeCustom_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for btnSelBarcode, driven by btnBarcodeCustom.
            if(_enableEdit)
            {
                if (btnBarcodeCustom.Checked)
                {
                    btnSelBarcode.Enabled = true;
                }
                else
                {
                    btnSelBarcode.Enabled = false;
                }
            }
        }

    }
}
