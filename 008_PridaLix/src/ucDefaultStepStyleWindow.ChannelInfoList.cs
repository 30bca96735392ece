/*
 * Lays out and fills the channel-information panel of the default step-style user control.
 * moveChlInfoCtrls shifts, resizes and enables or disables controls relative to where they
 * currently sit. It also resizes this control and the host main form, so it is meant to run once
 * per layout. listDftStyleChlInfoCfg_DrawAllItems rebuilds the channel info list view from the
 * class's test, barcode, channel, range, unit and real-time state plus the bound slave, aux and
 * INC arguments. Along the way it stores range maxima on mainForm and the current step in
 * nFocusStepID. Two helpers give the byte offsets of voltage and current inside a real-time
 * record, and small handlers fix the list's column widths and make a text box copy-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Resources;

namespace PridaLix
{
    // 默认
    public partial class ucDefaultStepStyleWindow : UserControl
    {
        /// <summary>
        /// Every move below subtracts an offset from the control's current X, so calling this a
        /// second time shifts the same controls further left and shrinks itxtNDAPath again. Sizes
        /// are taken from tabControlMain and NEW_COL_SET_VALUE, and the host window is resized
        /// through mainForm. The Enabled values set here are followed at the end by
        /// setTNormalPosParamEnable.
        /// </summary>
        void moveChlInfoCtrls()
        {
            // Captured before mainForm is resized; only its Width is replaced further down, so the
            // main form keeps its current height.
            System.Drawing.Size settingSize = mainForm.Size;
            System.Drawing.Rectangle rc;

            //define first line to re-size, else to metion the size-changing of group box
            // -- stxtDefStyleHistoryStepFiles
            rc = stxtDefStyleHistoryStepFiles.Bounds;
            stxtDefStyleHistoryStepFiles.Bounds = rc;
            // --comboxDefStyleHistoryStepFiles
            rc = comboxDefStyleHistoryStepFiles.Bounds;
            comboxDefStyleHistoryStepFiles.Bounds = rc;

            // -- btnExpCSV
            int dltaValue = 30;
            btnExpCSV.Location = new System.Drawing.Point(btnExpCSV.Location.X - dltaValue, btnExpCSV.Location.Y);
            btnExpCSV.Enabled = true;

            // -- stxtNDAPath
            stxtNDAPath.Location = new System.Drawing.Point(stxtNDAPath.Location.X - dltaValue, stxtNDAPath.Location.Y);
            stxtNDAPath.Enabled = false;

            // Only in this show mode is the NDA path box narrowed and cmbMove shown. In every
            // other mode the open-path button stays enabled and cmbMove is hidden.
            if (mainForm.m_eShowMode == EnumShowMode.eShowMode_BTSDA)
            {
                // -- itxtNDAPath
                itxtNDAPath.Location = new System.Drawing.Point(itxtNDAPath.Location.X - dltaValue, itxtNDAPath.Location.Y);
                System.Drawing.Size nDASz = itxtNDAPath.Size;
                // Narrows the path box by 130 pixels, for example from 400 to 270, to leave room
                // for cmbMove.
                nDASz.Width = itxtNDAPath.Size.Width - 130;
                itxtNDAPath.Size = nDASz;
                itxtNDAPath.Enabled = false;

                // -- btnOpenNDAPath
                dltaValue = 150;
                btnOpenNDAPath.Location = new System.Drawing.Point(btnOpenNDAPath.Location.X - dltaValue, btnOpenNDAPath.Location.Y);
                btnOpenNDAPath.Enabled = false;

                // --cmbMove
                dltaValue = 100 + 46;
                cmbMove.Location = new System.Drawing.Point(cmbMove.Location.X - dltaValue, cmbMove.Location.Y);

                cmbMove.Visible = true;
            }
            else
            {
                // --itxtNDAPath
                itxtNDAPath.Location = new System.Drawing.Point(itxtNDAPath.Location.X - dltaValue, itxtNDAPath.Location.Y);
                itxtNDAPath.Enabled = false;
                // -- btnOpenNDAPath
                dltaValue = 30;
                btnOpenNDAPath.Location = new System.Drawing.Point(btnOpenNDAPath.Location.X - dltaValue, btnOpenNDAPath.Location.Y);
                btnOpenNDAPath.Enabled = true;

                //--cmbMove
                cmbMove.Visible = false;
            }

            // -- hide unused
            gBoxProjectInfo.Visible = false;

            // The control's width becomes the tab control width plus NEW_COL_SET_VALUE, while the
            // current height is kept, and the result is applied through mainForm.dftStyleWindow.
            System.Drawing.Size sz = this.Size;
            Size cfgInfoSZ;
            sz.Width = tabControlMain.Size.Width + NEW_COL_SET_VALUE;
            mainForm.dftStyleWindow.Size = sz;

            // Both split lines become 2 pixel high strips 3 pixels narrower than the control, for
            // example 797 by 2 when the control is 800 wide.
            cfgInfoSZ = sz;
            cfgInfoSZ.Width -= 3;
            cfgInfoSZ.Height = 2;
            gpbDefStyleHeadSplitLine.Size = cfgInfoSZ;
            gpbDefStyleTailSplitLine.Size = cfgInfoSZ;

            // The group box gets the control's height plus 15 and the tab width plus 16. For
            // example, a tab control 800 wide and a height of 500 give 816 by 515.
            sz.Height += 15;
            sz.Width = tabControlMain.Size.Width + 16;
            mainForm.SetgpbStepStyleSize(sz);

            // move out A1
            settingSize.Width = tabControlMain.Size.Width + 28;
            mainForm.Size = settingSize;

            // Passes the right edge of comboxDefStyleHistoryStepFiles, still held in rc, and then
            // triggers the main window move.
            mainForm.SetMovingOnMainWindow(rc.Right);
            mainForm.btnMovingOnMainWindow();

            // Looks the button up by name among the main form's direct child controls. A missing
            // name returns null, and setting Visible on it would throw.
            mainForm.Controls["btnSettings"].Visible = false;
            btnSetEnbleButtonS(false);

            // -- to lock tabStep info
            rc = new System.Drawing.Rectangle(NEW_COL_SET_VALUE, 40, tabControlMain.Bounds.Width, tabControlMain.Bounds.Height);
            tabControlMain.Bounds = rc;

            comboxDefStyleHistoryStepFiles.Enabled = false;
            // The step list is placed at (2,5) with a fixed height of 360. The channel info list
            // reuses the same X and width directly beneath it.
            rc = new System.Drawing.Rectangle(2, 5, listDftStyleStepCfg.Bounds.Width, 360);
            listDftStyleStepCfg.Bounds = rc;
            // Starts the channel info list 5 pixels below the step list, normally at 5 + 360 + 5 =
            // 370.
            rc.Y += listDftStyleStepCfg.Size.Height + 5;

            // The height fills the gap down to the tail split line, less 55 pixels. For example, a
            // split line at Y = 600 gives 600 - 370 - 55 = 175.
            rc.Height = gpbDefStyleTailSplitLine.Bounds.Y - rc.Y - 5 - 50;
            listDftStyleChlInfo.Bounds = rc;
            listDftStyleChlInfo.Visible = true;

            // --itbBatteryModel
            dltaValue = 15;
            stxtBatteryModel.Location = new System.Drawing.Point(stxtBatteryModel.Location.X - dltaValue, stxtBatteryModel.Location.Y);
            stxtBatteryModel.Enabled = false;
            itxtBatteryModel.Location = new System.Drawing.Point(itxtBatteryModel.Location.X - dltaValue, itxtBatteryModel.Location.Y);
            itxtBatteryModel.Enabled = false;
            // --itxtNominalCapacity
            stxtNominalCapacity.Location = new System.Drawing.Point(stxtNominalCapacity.Location.X - dltaValue, stxtNominalCapacity.Location.Y);
            stxtNominalCapacity.Enabled = false;
            itxtNominalCapacity.Location = new System.Drawing.Point(itxtNominalCapacity.Location.X - dltaValue, itxtNominalCapacity.Location.Y);
            itxtNominalCapacity.Enabled = false;
            // --itxtNominalCapacityUnit
            stxtNominalCapacityUnit.Location = new System.Drawing.Point(stxtNominalCapacityUnit.Location.X - dltaValue, stxtNominalCapacityUnit.Location.Y);
            stxtNominalCapacityUnit.Enabled = false;

            // --itxbBatteryBatch
            dltaValue = 25;
            stxtBatteryBatch.Location = new System.Drawing.Point(stxtBatteryBatch.Location.X - dltaValue, stxtBatteryBatch.Location.Y);
            stxtBatteryBatch.Enabled = false;
            itxtBatteryBatch.Location = new System.Drawing.Point(itxtBatteryBatch.Location.X - dltaValue, itxtBatteryBatch.Location.Y);
            itxtBatteryBatch.Enabled = false;
            // --itxtActiveMaterial
            stxtActiveMaterial.Location = new System.Drawing.Point(stxtActiveMaterial.Location.X - dltaValue, stxtActiveMaterial.Location.Y);
            stxtActiveMaterial.Enabled = false;
            itxtActiveMaterial.Location = new System.Drawing.Point(itxtActiveMaterial.Location.X - dltaValue, itxtActiveMaterial.Location.Y);
            itxtActiveMaterial.Enabled = false;
            // --itxtActiveMaterialUnit
            stxtActiveMaterialUnit.Location = new System.Drawing.Point(stxtActiveMaterialUnit.Location.X - dltaValue, stxtActiveMaterialUnit.Location.Y);
            stxtActiveMaterialUnit.Enabled = false;
            // --itxtTestName
            dltaValue = 35;
            stxtTestName.Location = new System.Drawing.Point(stxtTestName.Location.X - dltaValue, stxtTestName.Location.Y);
            stxtTestName.Enabled = false;
            itxtTestName.Location = new System.Drawing.Point(itxtTestName.Location.X - dltaValue, itxtTestName.Location.Y);
            itxtTestName.Enabled = false;

            // --itxtStartStepIdx
            stxtStartStepIdx.Location = new System.Drawing.Point(stxtStartStepIdx.Location.X - dltaValue, stxtStartStepIdx.Location.Y);
            stxtStartStepIdx.Enabled = false;
            itxtStartStepIdx.Location = new System.Drawing.Point(itxtStartStepIdx.Location.X - dltaValue, itxtStartStepIdx.Location.Y);
            itxtStartStepIdx.Enabled = false;

            //--itxtFileName
            dltaValue = 45;
            stxtFileName.Enabled = false;
            stxtFileName.Location = new System.Drawing.Point(stxtFileName.Location.X - dltaValue, stxtFileName.Location.Y);
            itxtFileName.Location = new System.Drawing.Point(itxtFileName.Location.X - dltaValue, itxtFileName.Location.Y);
            itxtFileName.Enabled = false;

            //--itxtBarcode
            stxtBarcode.Enabled = false;
            stxtBarcode.Location = new System.Drawing.Point(stxtBarcode.Location.X - dltaValue, stxtBarcode.Location.Y);
            textBoxBarcode.Location = new System.Drawing.Point(textBoxBarcode.Location.X - dltaValue, textBoxBarcode.Location.Y);
            // Unlike the neighbouring fields, the barcode text box is left enabled.
            textBoxBarcode.Enabled = true;

            //--
            dltaValue = 55;
            cBoxRateStatic.Location = new System.Drawing.Point(cBoxRateStatic.Location.X - dltaValue, cBoxRateStatic.Location.Y);
            cBoxRateStatic.Enabled = false;
            CBoxRateDynamic.Location = new System.Drawing.Point(CBoxRateDynamic.Location.X - dltaValue, CBoxRateDynamic.Location.Y);
            CBoxRateDynamic.Enabled = false;

            //Upload data checkbox display
            {
                dltaValue = 50;
                cBoxUpload.Location = new System.Drawing.Point(cBoxUpload.Location.X - dltaValue, cBoxUpload.Location.Y);
                cBoxUpload.Enabled = false;
            }

            dltaValue = 50;
            labelMaxChgVolt.Location = new System.Drawing.Point(labelMaxChgVolt.Location.X - dltaValue, labelMaxChgVolt.Location.Y);
            labelMaxChgVolt.Enabled = false;
            labelMaxChgVoltUnit.Location = new System.Drawing.Point(labelMaxChgVoltUnit.Location.X - dltaValue, labelMaxChgVoltUnit.Location.Y);
            labelMaxChgVoltUnit.Enabled = false;
            itxtMaxChgVolt.Location = new System.Drawing.Point(itxtMaxChgVolt.Location.X - dltaValue, itxtMaxChgVolt.Location.Y);
            itxtMaxChgVolt.Enabled = false;

            dltaValue = 100 + 5;
            btnBindStepFile.Location = new System.Drawing.Point(btnBindStepFile.Location.X - dltaValue, btnBindStepFile.Location.Y);
            btnBindStepFile.Enabled = false;

            // Runs after all the individual Enabled assignments, passing in the main form's
            // read-only flag.
            setTNormalPosParamEnable(mainForm.m_bReadOnly);

            return;
        }

        /// <summary>
        /// Every row starts with an empty first cell and then holds up to two (label, value) pairs.
        /// The first three rows are written directly with two pairs each. After that, nSNo counts
        /// the pairs added: a new row is started only when the count is even before it is
        /// incremented, so pairs fill rows two at a time. Rows appear only for data that is
        /// present. stepInfoS is not read in this method.
        /// </summary>
        void listDftStyleChlInfoCfg_DrawAllItems(StepInfoTS stepInfoS, List<tsSlaveMap> vcAsstlist, List<AuxBindSt> vcAuxBindlist, INCBindInfo m_INCBind) 
        {
            // With no test info the method returns before clearing, so any rows from an earlier
            // draw stay on screen.
            if (m_testInfo == null)
            {
                return;
            }

            // BeginUpdate/EndUpdate keep the list view from repainting on every item added while
            // it is rebuilt.
            listDftStyleChlInfo.BeginUpdate();
            listDftStyleChlInfo.Items.Clear();

            string nameValue = "";
            ListViewItem data;
            data = listDftStyleChlInfo.Items.Add("");
            nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_Chl);		//通道
            data.SubItems.Add(nameValue);
            // With known ranges and channels, the first channel is shown as device-unit-physical
            // plus the 8 digit hex NUID, for example "#3-2-5[0000001A]". Otherwise only unit and
            // physical channel from the barcode record are shown, as "#2_5".
            if(m_vcUnitRng.Count > 0 && m_vcChl.Count > 0)
            {
                nameValue = string.Format("#{0}-{1}-{2}[{3}]",m_vcChl[0].m_wDevId, m_vcChl[0].m_btUnitID, m_vcChl[0].m_btPhyChlID, m_vcChl[0].m_dwMidNuid.ToString("X8"));
            }
            else
            {
                nameValue = string.Format("#{0}_{1}",m_barcode.m_btUnitID,m_barcode.m_btPhyChlID);
            }
            
            data.SubItems.Add(nameValue);

            // 新增任务起始步序号
            nameValue = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_StartFirstStepID);		//新增任务起始步序号
            data.SubItems.Add(nameValue);
            nameValue = string.Format("{0}", m_testInfo.dwStartFirstStepID);
            data.SubItems.Add(nameValue);

            data = listDftStyleChlInfo.Items.Add("");
            nameValue = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_Creator);		//创建者
            data.SubItems.Add(nameValue);
            // The byte arrays are decoded with the system default code page, and any trailing
            // padding bytes are kept in the resulting string.
            nameValue = Encoding.Default.GetString(m_testInfo.szCreator);
            data.SubItems.Add(nameValue);
            nameValue = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_TestID);		//试验任务DNUID
            data.SubItems.Add(nameValue);
            nameValue = string.Format("{0}", m_testInfo.dwTestID);
            data.SubItems.Add(nameValue);

            data = listDftStyleChlInfo.Items.Add("");
            nameValue = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_TestBgnTime);		//试验开始时间
            data.SubItems.Add(nameValue);
            nameValue = Misc.UInt64MicroSecondsToStrTimeNoMS(m_testInfo.u64TestBgnTime);
            data.SubItems.Add(nameValue);
            nameValue = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_TestEndTime);		//试验结束时间
            data.SubItems.Add(nameValue);
            nameValue = Misc.UInt64MicroSecondsToStrTimeNoMS(m_testInfo.u64TestEndTime);
            data.SubItems.Add(nameValue);

            // Starts the pair counter. With nSNo at 0, a new row is opened, and the increment at
            // the next step lets the file name pair share that row.
            int nSNo = 0;
            if ((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_MaxDataSeq);		//最大数据序列
            data.SubItems.Add(nameValue);
            nameValue = string.Format("{0}", m_testInfo.dwTestDataSN);
            data.SubItems.Add(nameValue);
            nSNo++;
            nameValue = multLangMng.GetLangStr(EnumLangID.Include_PrmtPos_FileName);		//文件名
            data.SubItems.Add(nameValue);
            nameValue = Encoding.Default.GetString(m_testInfo.szFileName);
            data.SubItems.Add(nameValue);

            string strDisplayBarCode;
            string strDisplayBarCodePallet;

            // Defaults come from the barcode record's own byte arrays. A matching entry in
            // m_vcBarcode overrides the label and text, and that entry is decoded as ASCII
            // instead. If several entries share an index, the last one wins.
            strDisplayBarCode = Misc.EnumBarcodeToStr(EnumBarcode.eBarcode_MainChl);
            strDisplayBarCodePallet = Misc.EnumBarcodeToStr(EnumBarcode.eBarcode_Tray);

            string barcode = Encoding.Default.GetString(m_barcode.m_vcbtBarcode);
            string barcodePallet = Encoding.Default.GetString(m_barcode.m_vcbtBarcodePallet);

            for (int i = 0; i < m_barcode.m_vcBarcode.Count; ++i )
            {
                if(m_barcode.m_vcBarcode[i].m_wBarcodeIndex == (UInt16)EnumBarcode.eBarcode_MainChl)
                {
                    strDisplayBarCode = Misc.EnumBarcodeToStr((EnumBarcode)m_barcode.m_vcBarcode[i].m_wBarcodeIndex);
                    barcode = new ASCIIEncoding().GetString(m_barcode.m_vcBarcode[i].m_vcbtBarcode);
                }
                if (m_barcode.m_vcBarcode[i].m_wBarcodeIndex == (UInt16)EnumBarcode.eBarcode_Tray)
                {
                    strDisplayBarCodePallet = Misc.EnumBarcodeToStr((EnumBarcode)m_barcode.m_vcBarcode[i].m_wBarcodeIndex);
                    barcodePallet = new ASCIIEncoding().GetString(m_barcode.m_vcBarcode[i].m_vcbtBarcode);
                }
            }

            if((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            data.SubItems.Add(strDisplayBarCode);
            data.SubItems.Add(barcode);

            if ((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            data.SubItems.Add(strDisplayBarCodePallet);
            data.SubItems.Add(barcodePallet);


            float fTmp, fCurrFScale, fVoltFscale;
            fTmp = 0.0f;
            fCurrFScale = 0.0f;
            fVoltFscale = 0.0f;
            // For each channel whose unit ID and unit NUID match a range entry, the main channel
            // (aux index 0) takes both the current and voltage full scale. Other channels take
            // only voltage. Later matches overwrite earlier ones, so the values shown come from
            // the last matching pair.
            if ((m_vcUnitRng.Count != 0) && (m_vcChl.Count != 0))
            {
                for (int i = 0; i < m_vcChl.Count; i++)
                {
                    for (int j = 0; j < m_vcUnitRng.Count; j++)
                    {
                        if ((m_vcChl[i].m_btUnitID == m_vcUnitRng[j].m_btUnitNo) && (m_vcChl[i].m_dwUnitNuid == m_vcUnitRng[j].m_dwUnitNuid) )
                        {
                            if (m_vcChl[i].m_btChlIDAuxChlIndex == 0)
                            {
                                /* 主通道 */
                                fCurrFScale = m_vcUnitRng[j].m_Range.GetMaxCCurrRange();
                                fVoltFscale = m_vcUnitRng[j].m_Range.GetMaxVoltRange();
                            }
                            else
                            {
                                fVoltFscale = m_vcUnitRng[j].m_Range.GetMaxVoltRange();
                            }
                        }
                    }
                }
                if ((fVoltFscale != 0))
                {
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_VoltRang) + Misc.UnitStrWithTag(EnumUnitType.eUnit_Volt);		//电压量程;
                    string fStr = Misc.ChangeToString(fVoltFscale, EnumUnitType.eUnit_Volt);
                    // Side effect: the voltage full scale is stored on mainForm, but only when it
                    // is non-zero.
                    mainForm.fChlRangeMaxVolt = fVoltFscale;
                    float.Parse(fStr);
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(fStr);
                }
                if ((fCurrFScale != 0))
                {

                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_CurrRang) + Misc.UnitStrWithTag(EnumUnitType.eUnit_Curr);		//电流量程;
                    string fStr = Misc.ChangeToString(fCurrFScale, EnumUnitType.eUnit_Curr);
                    // The current full scale is likewise stored on mainForm only when it is
                    // non-zero.
                    mainForm.fChlRangeMaxCurr = fCurrFScale;
                    float.Parse(fStr);
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(fStr);
                }
                if ((fTmp != 0))
                {
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_AuxChlRang) + Misc.UnitStrWithTag(EnumUnitType.eUnit_Volt);		//附通道量程;
                    string fStr = Misc.ChangeToString(fTmp, EnumUnitType.eUnit_Volt);
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(fStr);
                }
            }
            nameValue = multLangMng.GetLangStr(EnumLangID.BTSC_UpgradeUnitFirmVer);		//设备固件版本
            // Shown as 4 hex digits, so a version word of 0x0102 appears as "0102".
            string unitFW = m_UnitInfo.m_wUnitFirmWareVer.ToString("X4");
            if ((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            data.SubItems.Add(nameValue);
            data.SubItems.Add(unitFW);

            nameValue = multLangMng.GetLangStr(EnumLangID.BTSC_UpgradeUnitHardVer);		//设备硬件版本
            string unitHW = m_UnitInfo.m_wUnitHardWareVer.ToString("X4");
            if ((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            data.SubItems.Add(nameValue);
            data.SubItems.Add(unitHW);

            nameValue = multLangMng.GetLangStr(EnumLangID.Cali_ATLCaliData);		//校准时间
            // Fields are zero-padded to year width 4 and width 2 for the other parts, giving a
            // "yyyy-MM-dd HH:mm:ss" layout without validating the values.
            string caliTime = string.Format("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}", m_UnitInfo.m_CaliTime.m_wYear, m_UnitInfo.m_CaliTime.m_btMoth, m_UnitInfo.m_CaliTime.m_btDay, m_UnitInfo.m_CaliTime.m_btHour, m_UnitInfo.m_CaliTime.m_btMin, m_UnitInfo.m_CaliTime.m_btSec);
            if ((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            data.SubItems.Add(nameValue);
            data.SubItems.Add(caliTime);

            nameValue = multLangMng.GetLangStr(EnumLangID.BTSC_UpgradeMakeFileTime);		//固件制作时间
            string strBuildTime = string.Format("{0:d4}-{1:d2}-{2:d2} {3:d2}:{4:d2}:{5:d2}", m_UnitInfo.m_BulidTime.m_wYear, m_UnitInfo.m_BulidTime.m_btMoth, m_UnitInfo.m_BulidTime.m_btDay, m_UnitInfo.m_BulidTime.m_btHour, m_UnitInfo.m_BulidTime.m_btMin, m_UnitInfo.m_BulidTime.m_btSec);
            if ((nSNo++ % 2) == 0)
            {
                data = listDftStyleChlInfo.Items.Add("");
            }
            data.SubItems.Add(nameValue);
            data.SubItems.Add(strBuildTime);

            // Uses the record at the head of the collection unless a record with aux index 0 (the
            // main channel) is found, in which case the first such record is used.
            if (m_vcRTDATA.m_vcRTDATA.Count > 0)
            {
                RTDATA rtData = m_vcRTDATA.m_vcRTDATA.Peek();
                foreach (RTDATA rt in m_vcRTDATA.m_vcRTDATA)
                {
                    if (rt.btAuxChlIndex == 0)
                    {
                        rtData = rt;
                        break;
                    }
                }

                nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_StepType);		//数据类型
                string dataType = Misc.EnumStepTypeToStr((EnumStepType)rtData.btStepType);
                if ((nSNo++ % 2) == 0)
                {
                    data = listDftStyleChlInfo.Items.Add("");
                }
                data.SubItems.Add(nameValue);
                data.SubItems.Add(dataType);
                // Side effect: remembers the step ID of the chosen record in nFocusStepID.
                nFocusStepID = (int)rtData.btStepID;

                nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_CurrStepNum);		//当前工步号
                string stepNum = rtData.btStepID.ToString();
                if ((nSNo++ % 2) == 0)
                {
                    data = listDftStyleChlInfo.Items.Add("");
                }
                data.SubItems.Add(nameValue);
                data.SubItems.Add(stepNum);

                nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_WorkStat);		//工作状态
                string workStat = Misc.EnumChlStateToStr((EnumChlState)rtData.stWorkStatus.bfChState);
                if ((nSNo++ % 2) == 0)
                {
                    data = listDftStyleChlInfo.Items.Add("");
                }
                data.SubItems.Add(nameValue);
                data.SubItems.Add(workStat);

                int massDataIndex = -1;
                int currDataIndex = -1;

                // The offset is a byte position inside pRTData. The value is shown only when the
                // variable is present and the offset is below the reported record size, and it is
                // read as a 4 byte float in machine byte order.
                massDataIndex = GetVoltageIndexInRtData();
                if ((massDataIndex >= 0) && (rtData.dwUpRTSize > massDataIndex))
                {
                    /* 电压 */
                    float fTmpValue;
                    fTmpValue = System.BitConverter.ToSingle(rtData.pRTData, massDataIndex);
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_Volt);		//电压
                    string strMassTmpData = fTmpValue.ToString();
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(strMassTmpData);
                }

                currDataIndex = GetCurrentIndexInRtData();
                if ((currDataIndex >= 0) && (rtData.dwUpRTSize > currDataIndex))
                {
                    /* 电流 */
                    float fTmpValue;
                    fTmpValue = System.BitConverter.ToSingle(rtData.pRTData, currDataIndex);
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_Curr);		//电流
                    string strCurrTmpData = fTmpValue.ToString();
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(strCurrTmpData);
                }
                // Always uses the first range entry. The maxima are truncated to whole numbers, so
                // 5.5 V and 6000.7 mA are shown as "5V 6000mA".
                if (m_vcUnitRng.Count > 0)
                {
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_CurrStepRang);		//当前工步量程
                    UNIT_INFO us;
                    us = m_vcUnitRng[0];
                    float fRangeVolt = (Int32)(us.m_Range.GetMaxVoltRange());
                    us = m_vcUnitRng[0];
                    float fRangeCurr = (Int32)(us.m_Range.GetMaxCCurrRange());
                    string strRange;
                    strRange = string.Format("{0}V {1}mA", fRangeVolt, fRangeCurr);
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(strRange);
                }
            }

            // Each bound slave channel adds one pair, formatted unit-physical with an 8 digit hex
            // NUID, for example "2-7[0000001A]".
            if (vcAsstlist.Count() > 0)
            {
                for (int i = 0; i < vcAsstlist.Count(); i++)
                {
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_SlaveChl);		//从属通道
                    string strSlave;
                    strSlave = "";
                    strSlave = string.Format("{0}-{1}[{2}]",  vcAsstlist[i].btUnitID, vcAsstlist[i].btPhyChl, vcAsstlist[i].nNUID.ToString("X8"));
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(strSlave);
                }

            }

            // Each aux channel binding adds one pair in the same unit-physical[NUID] form, using
            // the aux unit's IDs.
            if (vcAuxBindlist.Count() > 0)
            {
                for (int i = 0; i < vcAuxBindlist.Count(); i++)
                {
                    nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_AuxChl);		//辅助通道
                    string strAux;
                    strAux = "";
                    strAux = string.Format("{0}-{1}[{2}]", vcAuxBindlist[i].m_btAux_UnitID, vcAuxBindlist[i].m_btAux_PhyChlID, vcAuxBindlist[i].m_dwAux_UnitNuid.ToString("X8"));
                    if ((nSNo++ % 2) == 0)
                    {
                        data = listDftStyleChlInfo.Items.Add("");
                    }
                    data.SubItems.Add(nameValue);
                    data.SubItems.Add(strAux);
                }

            }

            //Inc
            if (m_INCBind.m_dwINCNuid > 0 && m_INCBind.m_wInc_AreadID > 0)
            {
                nameValue = multLangMng.GetLangStr(EnumLangID.BuildTest_Inc);
                string strInc;
                strInc = "";
                strInc = string.Format("[{0}]-{1}", m_INCBind.m_dwINCNuid.ToString("X8"), m_INCBind.m_wInc_AreadID);
                if ((nSNo++ % 2) == 0)
                {
                    data = listDftStyleChlInfo.Items.Add("");
                }
                data.SubItems.Add(nameValue);
                data.SubItems.Add(strInc);
            }

            listDftStyleChlInfo.EndUpdate();
            return;
        }

        /// <summary>
        /// Discards every typed character except 1 and 3, the control characters for Ctrl+A and
        /// Ctrl+C. The box can still be copied from, but typing, pasting and backspace are
        /// swallowed.
        /// </summary>
        void itxtCopyControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 1 && e.KeyChar != 3) e.Handled = true;
        }

        /// <summary>
        /// Cancels every resize and restores the current width, so users cannot drag the channel
        /// info columns.
        /// </summary>
        void listDftStyleChlInfo_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            e.Cancel = true;
            e.NewWidth = listDftStyleChlInfo.Columns[e.ColumnIndex].Width;
        }

        /// <summary>
        /// Walks the real-time variable descriptors in order, adding each preceding variable's byte
        /// size, until it finds the voltage variable. Bits 20 to 23 of dwVarID select the value
        /// type, for example 0x00300010 gives type 3. The match compares the whole dwVarID. If two
        /// earlier variables are 4 and 2 bytes, the result is 6. If no descriptor matches, the
        /// method returns -1.
        /// </summary>
        private int GetVoltageIndexInRtData()
        {
            bool bTmp = false;
            TagValueType nValueType = TagValueType.eValue_u8;
            int iRtIndex = 0;

            for (int i = 0; i < mRTDataStSM.m_vcRTDataSt.Count; i++)
            {
                UInt32 dwVarTmp;
                dwVarTmp = mRTDataStSM.m_vcRTDataSt[i].dwVarID;
                nValueType = (TagValueType)((dwVarTmp & (UInt32)0x00F00000) >> 20);

                if (dwVarTmp != (UInt32)DC_VAR_INDEX.DC_CDAQ_VOLT)
                {
                    iRtIndex += Misc.gGetVarSizeByValueType(nValueType);
                }
                else
                {
                    bTmp = true;
                    break;
                }
            }
            if (bTmp)
            {
                return iRtIndex;
            }

            return -1;
        }

        /// <summary>
        /// Same walk as the voltage lookup but stops at the current variable. It returns the summed
        /// byte size of the variables before it, or -1 if current is not present.
        /// </summary>
        private int GetCurrentIndexInRtData()
        {
            bool bTmp = false;
            TagValueType nValueType = TagValueType.eValue_u8;
            int iRtIndex = 0;

            for (int i = 0; i < mRTDataStSM.m_vcRTDataSt.Count; i++)
            {
                UInt32 dwVarTmp;
                dwVarTmp = mRTDataStSM.m_vcRTDataSt[i].dwVarID;
                nValueType = (TagValueType)((dwVarTmp & (UInt32)0x00F00000) >> 20);

                if (dwVarTmp != (UInt32)DC_VAR_INDEX.DC_CDAQ_CURR)
                {
                    iRtIndex += Misc.gGetVarSizeByValueType(nValueType);
                }
                else
                {
                    bTmp = true;
                    break;
                }
            }
            if (bTmp)
            {
                return iRtIndex;
            }
            return -1;
        }

        /// <summary>
        /// Controls are re-initialised first and the step configuration list is redrawn afterwards,
        /// so both pick up strings in the newly selected language.
        /// </summary>
        public void dftStyleWindowLangSwitch()
        {
            dftStyleWindowCtrlsInit();
            listDftStyleStepTCfg_DrawAllItems();		//界面多语言
        }

    }
}
