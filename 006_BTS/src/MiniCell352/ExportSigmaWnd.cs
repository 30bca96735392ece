/*
 * Lets the user export, as a CSV file, the spread (Sigma) and average (Mean) of an
 * internal-resistance value computed per step from stored channel data files. One of three modes
 * is chosen: test name, device/unit/channel with a date range, or battery barcode, typed in or
 * read from a text file. The export button starts a background thread. That thread calls the
 * matching query method on the UI thread through Invoke to build a list of ExportDataInfo rows
 * from MySQL. It then passes the list to ExportSigmaData, which opens each row's NDC file, groups
 * the records by step and writes one CSV row per step. The caller must set ClientBts, and usually
 * DevID, UnitID, DevType and ExportPath, before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Resource;
using Network;

namespace BTS.MiniCell352
{
    public partial class ExportSigmaWnd : Form
    {

        //页面所需的参数
        private Client _client;
        //设备编号
        private ushort _devID;
        //单元号
        private byte _unitID;
        /// <summary>
        /// Set by btnBarcodeDir_Click to the chosen file's name without its last four characters.
        /// ExportSigmaData uses it as the CSV base name in barcode-file mode; it stays empty until
        /// a file is picked.
        /// </summary>
        public string BarcodeFileName{ set; get; } = string.Empty;
        //是否导出所有步次
        private bool _bAllStepCnt = true;
        //设备类型
        private Common.DevType.type _devType = Common.DevType.type.BTS352;
        //导出的目的路径
        private string _exportPath = @"D:\backupdata";
        //判断是否导出截取掉无数据通道数据
        private bool _NoExportDataChannel = false;
        //通道开始检测电压
        private double _NoExportDataVoltage = 3.6;
        //通道开始模式
        private SystemSet.StartMode _startMode;
        /// <summary>
        /// One channel run found by a query: its identifiers, its battery barcode and the path of
        /// the NDC data file that ExportSigmaData opens.
        /// </summary>
        public struct ExportDataInfo
        {
            /// <summary>
            /// Set to the database dev_uid taken modulo the DevType byte value, then truncated to a
            /// byte.
            /// </summary>
            public ushort sDevID;
            public byte btUnitID;
            public int nChlID;
            /// <summary>
            /// Already passed through StrChg.ChangeBarcode, and written as-is into column 4 of the
            /// CSV.
            /// </summary>
            public string strBarcode;
            public string NdcPath;
        }

        /// <summary>
        /// Per-step accumulator built in ExportSigmaData, keyed there by the adjusted step number.
        /// </summary>
        public struct SigmaAndMean
        {
            /// <summary>
            /// Holds the running sum of the step's IR values, not their average; ExportSigmaData
            /// divides it by lstIR.Count when it writes the row.
            /// </summary>
            public double Mean;
            /// <summary>
            /// Every IR value of the step whose current was non-zero, kept so the standard
            /// deviation can be computed around the mean.
            /// </summary>
            public List<double> lstIR;
        }

        public ExportSigmaWnd()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with the localized resource strings. Only the
        /// parameterless constructor calls it.
        /// </summary>
        public void RefreshLanguage()
        {
            lblTestName.Text = Resource.OutputStatText1 + ":";
            radioButtonBarcode.Text = Common.Resource.Resource.batteryBarcode + ":";//条码文本
            lbltxtChlID.Text = Resource.chlID;
            lbltxtUnitID.Text = Resource.unitID;
            lbltxtDevID.Text = Resource.devID;
            lbltxtTo.Text = Resource.to;
            lbltxtDay.Text = Resource.days;
            radioButtonFrom.Text = Resource.from;
            radioButtonLast.Text = Resource.recent;
            btnExport.Text = Resource.export;
            radioButtonBarcodeExport.Text = Resource.barcodeNameExport;
            radioButtonChannelExport.Text = Resource.chlIdExport;
            radioButtonTestNameExport.Text = Resource.formNameExport;
            radioButtonBarcodeFile.Text = Resource.barcodeFile + ":";
            rdoSpecialStep.Text = Resource.exportSpecifiedStep;
            rdoAll.Text = Resource.exportAllstep;
            Text= Resource.exportSigmaAndMean;
        }
        /// <summary>
        /// Preselects an export mode. Setting Checked fires the mode handlers, which run
        /// InitAllEnable and enable the matching group box. The explicit calls repeat that for the
        /// case where the button was already checked, since Checked then raises no event.
        /// </summary>
        public ExportSigmaWnd(SigmaType strType)
        {
            InitializeComponent();


            switch (strType)
            {
                case SigmaType.TestNameExport:
                    {
                        InitAllEnable();

                        radioButtonTestNameExport.Checked = true;
                        groupBoxTestNameExport.Enabled = true;

                        break;
                    }


                case SigmaType.ChannelExport:
                    {
                        InitAllEnable();

                        radioButtonChannelExport.Checked = true;
                        groupBoxChannelExport.Enabled = true;


                        // "Last N days" is the designer default, so the explicit date pickers
                        // start disabled.
                        dateTimePickerFrom.Enabled = false;
                        dateTimePickerTo.Enabled = false;
                        break;
                    }


                case SigmaType.BarcodeExport:
                    {
                        InitAllEnable();

                        radioButtonBarcodeExport.Checked = true;
                        groupBoxBarcodeExport.Enabled = true;
                        // Single-barcode entry is the designer default, so the file path box and
                        // the browse button start disabled.
                        txtBarcodeDir.Enabled = false;
                        btnBarcodeDir.Enabled = false;
                        break;
                    }

                default:
                    {

                        break;
                    }

            }

        }
        //下位机客户端
        public Client ClientBts
        {
            // Load and the three query methods cast this value to OnLineEx for SvrVersion and
            // SvrIP, so it must be an OnLineEx and must be set before the form loads or an export
            // runs.
            set
            {
                _client = value;
            }
        }
        //设备编号
        public ushort DevID
        {
            set
            {
                _devID = value;
            }
            get
            {
                return _devID;
            }
        }
        //单元号
        public byte UnitID
        {
            set
            {
                _unitID = value;
            }
            get
            {
                return _unitID;
            }
        }
        //设备类型
        public DevType.type DevType
        {
            set
            {
                _devType = value;
            }
            get
            {
                return _devType;
            }
        }

        /// <summary>
        /// A blank path makes ExportSigmaData show an error and fail. Otherwise the directory is
        /// created if it is missing, and the CSV is written as path + "\name-HHmmss.csv".
        /// </summary>
        public string ExportPath
        {
            set
            {
                _exportPath = value;
            }
        }

        /// <summary>
        /// This threshold only applies when NoExportDataChannel is true and StartModee is one of
        /// the three static stand modes.
        /// </summary>
        public double NoExportDataVoltage
        {
            set
            {
                _NoExportDataVoltage = value;
            }
            get
            {
                return _NoExportDataVoltage;
            }
        }

        public bool NoExportDataChannel
        {
            get
            {
                return _NoExportDataChannel;
            }
            set
            {
                _NoExportDataChannel = value;
            }
        }

        //通道开始模式
        public SystemSet.StartMode StartModee
        {
            // ExportSigmaData compares this against StaticStandMode, StaticStandMode_OCVShow and
            // StaticStandMode_NoDataMode to decide whether a low final voltage skips a channel.
            get
            {
                return _startMode;
            }
            set
            {
                _startMode = value;
            }
        }
        //导出开始时间
        public DateTime StartTime
        {
            get
            {
                // With "last N days", the start is truncated to midnight. For example, N = 3 gives
                // midnight three days before today.
                if (radioButtonLast.Checked)
                {
                    uint day = (uint)numericUpDownDay.Value;
                    DateTime tmpDate = DateTime.Now.AddDays(-day);

                    return new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, 0, 0, 0);

                }
                else
                {
                    // The explicit start date also loses its time of day, so the whole first day
                    // is included.
                    return new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0);
                }

            }
        }

        //导出结束时间
        public DateTime EndTime
        {
            get
            {
                if (radioButtonLast.Checked)
                {
                    return DateTime.Now;
                }
                else
                {
                    // The end date is stretched to 23:59:59 so the whole last day is included.
                    // ChannelExport builds its own range from the raw picker values and does not
                    // use these properties.
                    return new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59);
                }

            }
        }
        #region  页面方法函数

        //导出指定步次
        private void rdoSpecialStep_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck of this button and sets state without reading
            // Checked. The rdoAll handler restores the "all steps" state when that button becomes
            // checked.
            limitTxtStepCnt.Enabled = true;
            _bAllStepCnt = false;
        }
        //导出所有步次
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the step box so that a later switch back to a specific step starts empty.
            limitTxtStepCnt.Text = string.Empty;
            limitTxtStepCnt.Enabled = false;

            _bAllStepCnt = true;
        }
        //导出
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The export runs on a background thread so the progress indicator keeps animating.
            // Marking it as a background thread means it will not keep the process alive.
            Thread workThread = new Thread(new ThreadStart(Export));
            workThread.IsBackground = true;
            workThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. Validation and queries go through Invoke because they read
        /// controls and show message boxes. nStep stays 0, meaning all steps, except in test-name
        /// mode with a specific step.
        /// </summary>
        private void Export()
        {
            try
            {
                int nStep = 0;
                ShowProgress();//显示进度条
                //获取数据
                List<ExportDataInfo> lstExport = new List<ExportDataInfo>();
                //化成模式
                if (radioButtonTestNameExport.Checked)
                {
                    // A false result means the query method has already shown its error, so the
                    // method returns at once; the finally block still hides the progress
                    // indicator.
                    if (!(bool)this.Invoke(new Func<bool>(() => TestNameExport(lstExport, ref nStep))))
                    {
                        return;
                    }

                }
                else if (radioButtonChannelExport.Checked)//通道号导出
                {
                    if (!(bool)this.Invoke(new Func<bool>(() => ChannelExport(lstExport))))
                    {
                        return;
                    }
                }
                else if (radioButtonBarcodeExport.Checked)//电芯名导出
                {
                    if (!(bool)this.Invoke(new Func<bool>(() => BarcodeExport(lstExport))))
                    {
                        return;
                    }
                }


                // If no mode is checked, lstExport is still empty here, and ExportSigmaData logs
                // that and returns false, which shows the failure message.
                if (ExportSigmaData(lstExport, nStep))
                {
                    MessageBox.Show(Common.Resource.Resource.exportSuccess, Common.Resource.Resource.export);
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.exportFailed, Common.Resource.Resource.export);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Always re-enables the export button and hides the indicator, including after an
                // early return or an exception.
                HideProgress();//隐藏进度条
            }

        }
        #endregion


        #region 初始化查询配置参数

        /// <summary>
        /// Pre-fills the test name with the most recent test for the current device and unit, but
        /// only when DevID is non-zero. Servers older than VERSION_2048 keep the name in test_note
        /// joined to h_test; newer ones read it from the test table. Any failure is only logged.
        /// </summary>
        private void ExportSigmaWnd_Load(object sender, EventArgs e)
        {
            try
            {
                //初始化界面参数
                string strSql = string.Empty;
                if (DevID != 0)
                {

                    if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                    {
                        strSql = "SELECT b.test_name FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid " +
                                                                                " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id " +
                                                                                " WHERE a.dev_uid = " + ValueValidate.MakeDevUid((byte)DevType, DevID) + " AND a.unit_id = " + UnitID + " ORDER BY a.start_time DESC LIMIT 1";
                    }
                    else
                    {
                        strSql = "SELECT test_name FROM test WHERE dev_uid = " + ValueValidate.MakeDevUid((byte)DevType, DevID) + " AND unit_id = " + UnitID + " ORDER BY start_time DESC LIMIT 1";
                    }

                    // Only the first row matters, because both queries sort by start time
                    // descending and use LIMIT 1.
                    DataView dv = MySqlHelper.Execute(((OnLineEx)_client).SvrIP, strSql, false);
                    if (dv.Count > 0)
                    {
                        txtTestName.Text = Sql.ParseStr(dv, 0, "test_name");
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion


        //导出数据
        private bool ExportSigmaData(List<ExportDataInfo> lstData, int nStep)
        {
            try
            {
                // An empty list is logged but not shown here; Export then shows the generic
                // failure message.
                if (lstData.Count <= 0)
                {
                    LogFile.LogErr("无数据可导出");
                    return false;
                }
                if (string.IsNullOrWhiteSpace(this._exportPath))
                {
                    MessageBox.Show(Common.Resource.Resource.exportPathEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Create does nothing if the directory already exists.
                DirectoryInfo dirInfo = new DirectoryInfo(this._exportPath);
                dirInfo.Create();

                string strName = string.Empty;
                // Picks the CSV base name for the mode. For example, channel mode with device 5,
                // unit 2 and channel 8 gives "5_2_8", and a single barcode uses the first returned
                // row's barcode.
                if (radioButtonTestNameExport.Checked)
                    strName = txtTestName.Text;
                else if (radioButtonChannelExport.Checked)
                    strName = string.Format("{0}_{1}_{2}", txtDevID.Text, txtUnitID.Text, txtChlID.Text);
                else if (radioButtonBarcodeExport.Checked)
                {
                    if (radioButtonBarcodeFile.Checked)
                    {
                        strName = BarcodeFileName;
                    }
                    else if (radioButtonBarcode.Checked)
                    {
                        strName = lstData[0].strBarcode;
                    }
                }

                // The time suffix has two digits per field. For example, name T01 exported at
                // 09:30:05 gives "T01-093005.csv" under the export path.
                CsvStreamWriter csvWriter = new CsvStreamWriter(this._exportPath + string.Format(@"\{0}-{1:D2}{2:D2}{3:D2}.csv", strName, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
                int nColumnIndex = 1;

                // Row 1 holds the seven column headers. Data rows start at row 2, and column
                // indexes are 1-based.
                csvWriter[1, nColumnIndex++] = "设备号";
                csvWriter[1, nColumnIndex++] = "单元号";
                csvWriter[1, nColumnIndex++] = "通道号";
                csvWriter[1, nColumnIndex++] = "电池条码";
                csvWriter[1, nColumnIndex++] = "Sigma(mΩ)";
                csvWriter[1, nColumnIndex++] = "Mean(mΩ)";
                csvWriter[1, nColumnIndex++] = "步次";

                // Counts data rows across all channels, so each channel's steps follow the
                // previous channel's without gaps.
                int nCsvFileIndex = 0;

                foreach (ExportDataInfo exportData in lstData)
                {
                    // Disposed after each channel, so only one NDC file is open at a time. A file
                    // that fails to open is logged and skipped, and the export continues.
                    using (Common.Ndc.NdcFile ndcData = new Common.Ndc.NdcFile())
                    {
                        ndcData.FilePathMain = exportData.NdcPath;
                        if (!ndcData.OpenFile(true,false))
                        {
                            LogFile.LogErr(string.Format("通道{0}-{1}-{2}，打开NDC文件失败，路径：{3}", exportData.sDevID, exportData.btUnitID, exportData.nChlID, exportData.NdcPath));
                            continue;
                        }

                        // Record indexes used with Seek start at 1, so nCount is both the number
                        // of records and the index of the last one.
                        uint nCount=ndcData.DataCount(0, 0);

                        //判断工步数据是否丢点或无值，存在则不计算IR值
                        if (nCount > 0)
                        {
                            // Looks at the last record to decide whether the channel is exported
                            // at all. A channel whose last work type is a protect state is
                            // skipped.
                            ndcData.Seek(0, nCount);
                            if(ndcData.WorkTypee() == Common.WorkType.type.WAIT_PROTECS || ndcData.WorkTypee() == Common.WorkType.type.CAP_WAIT_PROTECT)
                            {
                                LogFile.LogHit(string.Format("通道{0}-{1}-{2}保护", exportData.sDevID, exportData.btUnitID, exportData.nChlID));
                                continue;
                            }else if (this._NoExportDataChannel)
                            {
                                // Example: with a threshold of 3.6 and a last voltage of 3.2 in
                                // StaticStandMode, the channel is skipped. The same voltage under
                                // any other start mode is exported.
                                if (Math.Abs(ndcData.Volt(Unit.UnitIndex.VOLT)) <= this._NoExportDataVoltage)
                                {
                                    if (this._startMode == SystemSet.StartMode.StaticStandMode || this._startMode == SystemSet.StartMode.StaticStandMode_OCVShow || this._startMode == SystemSet.StartMode.StaticStandMode_NoDataMode)
                                    {
                                        LogFile.LogHit(string.Format("通道{0}-{1}-{2}最后一条数据电压:{3} < {4}", exportData.sDevID, exportData.btUnitID, exportData.nChlID, ndcData.Volt(Unit.UnitIndex.VOLT), this._NoExportDataVoltage));
                                        continue;
                                    }
                                }
                            }
                        }

                        // dAverageValues accumulates a sum for the current group. nFirstStep is
                        // the current group's key, with 0 meaning no group yet. nLastStep and
                        // nJumpStep track loop steps.
                        double dAverageValues = 0f;
                        byte nFirstStep = 0;
                        uint nLastStep = 0;
                        byte nJumpStep = 0;

                        // Maps each adjusted step number to its IR values and their sum. Assigning
                        // to an existing key replaces its entry.
                        Dictionary<byte, SigmaAndMean> dicIR = new Dictionary<byte, SigmaAndMean>();
                        List<double> lstIR = new List<double>();
                        List<uint> lstLostData = new List<uint>();
                        // Walks every record. The IR value is derived from the voltage change
                        // between a record and its neighbour, divided by the record's current.
                        for (uint i = 0; i < nCount; i++)
                        {
                            // The pair is taken by seeking with first argument 0 and then 1 at the
                            // same index. Each position is cloned before the cursor moves again.
                            ndcData.Seek(0, i + 1);
                            Common.Ndc.NdcFile dataCurr = ndcData.CloneCurrData();
                            ndcData.Seek(1, i + 1);
                            Common.Ndc.NdcFile dataNext = ndcData.CloneCurrData();

                           

                            // A record is skipped, and its index collected for the log, if either
                            // record of the pair is not valid.
                            if (!dataCurr.IsOK() || !dataNext.IsOK())
                            {
                                lstLostData.Add(i + 1);
                                continue;
                            }


                            // Loop steps produce no IR values. Each new loop step ID raises
                            // nJumpStep, so later steps are numbered as if the loop steps were
                            // absent.
                            if (dataCurr.StepType() == Common.StepType.STEP_LOOP)
                            {
                                if (nLastStep != dataCurr.StepID())
                                {
                                    nLastStep = dataCurr.StepID();
                                    ++nJumpStep;
                                }
                            }
                            else
                            {

                                // Example: records of steps 1, 2 (loop) and 3 give keys 1 and 2.
                                // The loop raises nJumpStep to 1, so step 3 becomes 3 - 1 = 2.
                                if (nFirstStep == 0)
                                {
                                    nFirstStep = (byte)(dataCurr.StepID() - nJumpStep);
                                }
                                // A new adjusted step number closes the current group: its list
                                // and sum are stored, and fresh ones are started.
                                if (nFirstStep != dataCurr.StepID() - nJumpStep)
                                {
                                    SigmaAndMean tmpSigma;
                                    tmpSigma.lstIR = lstIR;
                                    tmpSigma.Mean = dAverageValues;
                                    dicIR[nFirstStep] = tmpSigma;
                                    lstIR = new List<double>();
                                    dAverageValues = 0;
                                    nFirstStep = (byte)(dataCurr.StepID()-nJumpStep);
                                }

                                // Records with a current of magnitude 1e-7 or below add nothing,
                                // which avoids dividing by zero.
                                double IrCurr = dataCurr.Curr(Unit.UnitIndex.CALI_CHL_CURR);

                                if(Math.Abs(IrCurr) > 0.0000001)
                                {
                                    // Absolute voltage difference divided by absolute current,
                                    // times 1000; the CSV header labels it mΩ. Example: voltages
                                    // 3.700 and 3.698 at a current of 2 give 0.002 / 2 * 1000 =
                                    // 1.0.
                                    double IrCurrValue = Math.Abs(dataCurr.Volt(Unit.UnitIndex.CALI_CHL_VOLT) - dataNext.Volt(Unit.UnitIndex.CALI_CHL_VOLT)) / Math.Abs(IrCurr) * 1000f;
                                    dAverageValues += IrCurrValue;//求均值
                                    lstIR.Add(IrCurrValue);
                                }

                                // Stores the open group when the last record is reached.
                                if (i == nCount - 1)
                                {
                                    SigmaAndMean tmpSigma;
                                    tmpSigma.lstIR = lstIR;
                                    tmpSigma.Mean = dAverageValues;
                                    dicIR[nFirstStep] = tmpSigma;
                                }

                            }
                        }

                        // Stores the open group again after the loop. This covers the case where
                        // the last record was skipped as lost, so the store inside the loop never
                        // ran; writing the same key again just overwrites it.
                        if (nFirstStep != 0)
                        {
                            SigmaAndMean tmpSigma;
                            tmpSigma.lstIR = lstIR;
                            tmpSigma.Mean = dAverageValues;
                            dicIR[nFirstStep] = tmpSigma;
                        }

                        if(lstLostData.Count > 0)
                        {
                            string strDataIndex = string.Empty;
                            for(int i = 0; i < lstLostData.Count; i++)
                            {
                                // At most 30 lost record indexes are listed, followed by "...", to
                                // keep the log line short.
                                if(i >= 30)
                                {
                                    strDataIndex += "...";
                                    break;
                                }

                                strDataIndex = strDataIndex + string.Format("{0}、", lstLostData[i]);
                            }
                            LogFile.LogErr(string.Format("数据{0}丢失", strDataIndex.TrimEnd('、')));
                        }

                        //一个工步循环
                        nCount = 1;
                        // nCount is reused from here as a 1-based position in the dictionary's
                        // enumeration order, so a specific step number picks the Nth stored group
                        // rather than a step ID.
                        foreach (KeyValuePair<byte, SigmaAndMean> sigmaIR in dicIR)
                        {
                            // With nStep = 0 every group is written. Example: nStep = 2 skips the
                            // first entry (nCount goes from 1 to 2) and writes only the second.
                            // Entering 0 in the step box also exports every group.
                            if (0 != nStep)
                            {
                                if (nCount != nStep)
                                {
                                    ++nCount;
                                    continue;
                                }
                            }

                            //内阻值
                            double Sigma = 0;
                            //数目
                            int nCountIR = sigmaIR.Value.lstIR.Count();
                            // dTrueDcrAvgValue is the mean, sum divided by count. Sigma is the
                            // population standard deviation around it. Example: values 10, 12 and
                            // 14 give mean 12, squared deviations 4 + 0 + 4 = 8, and Sigma =
                            // sqrt(8/3) ≈ 1.633.
                            double dTrueDcrAvgValue = 0;
                            if (nCountIR > 0)
                            {
                                double dIrSqrtCount = 0;
                                dTrueDcrAvgValue = sigmaIR.Value.Mean / nCountIR;
                                foreach (double value in sigmaIR.Value.lstIR)
                                {
                                    dIrSqrtCount += Math.Pow((value - dTrueDcrAvgValue), 2);
                                }
                                // A group with no IR values writes 0.000 for both Sigma and Mean.
                                Sigma = Math.Sqrt(dIrSqrtCount / nCountIR);
                            }



                            csvWriter[nCsvFileIndex + 2, 1] = exportData.sDevID.ToString();
                            csvWriter[nCsvFileIndex + 2, 2] = exportData.btUnitID.ToString();
                            csvWriter[nCsvFileIndex + 2, 3] = exportData.nChlID.ToString();
                            csvWriter[nCsvFileIndex + 2, 4] = exportData.strBarcode;
                            csvWriter[nCsvFileIndex + 2, 5] = Sigma.ToString("0.000");
                            csvWriter[nCsvFileIndex + 2, 6] = dTrueDcrAvgValue.ToString("0.000");
                            // The step column shows the adjusted key, not the raw step ID.
                            csvWriter[nCsvFileIndex + 2, 7] = sigmaIR.Key.ToString();
                            nCsvFileIndex++;
                            ++nCount;
                        }
                    }
                    
                }

                // The file is written here, once every channel has been handled. If all channels
                // were skipped, a file with only the header row is still saved and the method
                // returns true.
                csvWriter.Save(false);

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 查询方式初始化


        //化成名导出
        private void radioButtonTestNameExport_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when this button is unchecked, because the handlers do not read Checked.
            InitAllEnable();
            groupBoxTestNameExport.Enabled = true;
        }

        //设备通道导出
        private void radioButtonChennelExport_CheckedChanged(object sender, EventArgs e)
        {
            InitAllEnable();

            groupBoxChannelExport.Enabled = true;
        }
        //条码导出
        private void radioButtonBarcodeExport_CheckedChanged(object sender, EventArgs e)
        {
            InitAllEnable();

            groupBoxBarcodeExport.Enabled = true;
        }

        //还原
        private void InitAllEnable()
        {
            // Disables every direct child of the panel: the three mode buttons and the three group
            // boxes. Disabling a group box also disables the controls inside it.
            foreach (Control ctrl in groupPanelParameter.Controls)
            {
                ctrl.Enabled = false;
            }

            // The mode buttons are re-enabled so the user can always switch modes.
            radioButtonTestNameExport.Enabled = true;
            radioButtonChannelExport.Enabled = true;
            radioButtonBarcodeExport.Enabled = true;
        }

        //最近
        private void radioButtonLast_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when "last" becomes unchecked; the radioButtonFrom handler sets the
            // reverse state.
            numericUpDownDay.Enabled = true;
            dateTimePickerFrom.Enabled = false;
            dateTimePickerTo.Enabled = false;
        }
        //开始时间
        private void radioButtonFrom_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownDay.Enabled = false;
            dateTimePickerFrom.Enabled = true;
            dateTimePickerTo.Enabled = true;
        }
        #endregion

        /// <summary>
        /// 化成名导出
        /// </summary>
        /// <param name="lstExport"></param>
        /// <returns></returns>
        private bool TestNameExport(List<ExportDataInfo> lstExport, ref int nStep)
        {
            try
            {
                // Runs on the UI thread through Invoke. Setting btnExport.Enabled on an error
                // repeats what HideProgress does in Export's finally block.
                if (string.IsNullOrWhiteSpace(txtTestName.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.formNameEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnExport.Enabled = true;
                    return false;
                }
                if (!_bAllStepCnt)
                {
                    if (string.IsNullOrWhiteSpace(limitTxtStepCnt.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.exportStepEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnExport.Enabled = true;
                        limitTxtStepCnt.Focus();
                        return false;
                    }
                    // The step box accepts digits only, with at most three, so this parses. An
                    // empty box was rejected above.
                    nStep = int.Parse(limitTxtStepCnt.Text);
                }

                string strSql = string.Empty;
                List<string> lstTableName = new List<string>();
                // Older servers keep results in one h_test table. Newer ones split them into
                // tables named "h_test" plus each suffix returned by GetAllTableName, and these
                // are searched in that order.
                if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                {
                    lstTableName.Add("h_test");
                }
                else
                {
                    foreach (string strTableName in Common.MySql.GetAllTableName(((OnLineEx)_client).SvrIP))
                    {
                        lstTableName.Add("h_test" + strTableName);
                    }
                }

                bool bHaveData = false;
                // The name is escaped before it is placed inside the quoted SQL literal.
                string strTestName = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(txtTestName.Text);

                // The search stops at the first table that returns rows, so only that table's
                // matches are exported.
                foreach(string teblName in lstTableName)
                {
                    if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                    {
                        strSql = "SELECT c.battery_code,a.dev_uid,a.unit_id,a.chl_id, a.ndc_path FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid " +
                                                                                " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id " +
                                                                                " JOIN barcode_history c " +
                                                                                " ON  a.dev_uid = c.dev_uid AND a.test_id = c.test_id AND a.unit_id = c.unit_id AND a.chl_id = c.chl_id " +
                                                                                " WHERE b.test_name = '" + strTestName + "'";
                    }
                    else
                    {
                        strSql = "SELECT battery_code,dev_uid,unit_id,chl_id, ndc_path FROM " + teblName + " WHERE test_name = '" + strTestName + "'";
                    }

                    DataView dv = MySqlHelper.Execute(((OnLineEx)_client).SvrIP, strSql, false);
                    if(dv.Count > 0)
                    {
                        bHaveData = true;
                        for (int index = 0; index < dv.Count; ++index)
                        {
                            ExportDataInfo exportData;
                            int nDevID = Sql.ParseInt32(dv, index, "dev_uid");
                            // Same reduction as in the other query methods: dev_uid modulo the
                            // DevType byte value, truncated to a byte.
                            exportData.sDevID = (byte)(nDevID % (byte)DevType);
                            exportData.btUnitID = Sql.ParseByte(dv, index, "unit_id");
                            exportData.nChlID = Sql.ParseInt32(dv, index, "chl_id");
                            exportData.strBarcode = StrChg.ChangeBarcode(Sql.ParseStr(dv, index, "battery_code"));
                            exportData.NdcPath = Sql.ParseStr(dv, index, "ndc_path");
                            lstExport.Add(exportData);
                        }
                        break;
                    }
                }

                // strSql in the log is the last query that ran, which is the one against the last
                // table searched.
                if (!bHaveData)
                {
                    MessageBox.Show(Common.Resource.Resource.findDataFailByFormName, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(string.Format("当前sql查询不到数据，sql:{0}", strSql));
                    btnExport.Enabled = true;
                    return false;
                }

                return true;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(string.Format("TestNameExport函数异常消息:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 通道号导出
        /// </summary>
        /// <param name="lstExport"></param>
        /// <returns></returns>
        private bool ChannelExport(List<ExportDataInfo> lstExport)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(txtDevID.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.devIdEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnExport.Enabled = true;
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtUnitID.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.unitIdEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnExport.Enabled = true;
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtChlID.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.chlIdEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnExport.Enabled = true;
                    return false;
                }

                DateTime dateStart = DateTime.MinValue;
                DateTime dateEnd = DateTime.MinValue;
                //最近多少天
                if (radioButtonLast.Checked)
                {
                    // Unlike StartTime, this range keeps the current time of day. Example: 1 day
                    // means from this moment yesterday to now.
                    double day = (double)numericUpDownDay.Value;
                    dateStart = DateTime.Now.AddDays(-day);
                    dateEnd = DateTime.Now;
                }
                else if (radioButtonFrom.Checked)
                {
                    // The raw picker values are used here, time of day included, not the midnight
                    // and 23:59:59 bounds from StartTime and EndTime.
                    dateStart = dateTimePickerFrom.Value;
                    dateEnd = dateTimePickerTo.Value;
                }

                string strSql = string.Empty;
                List<string> lstTableName = new List<string>();
                // Table selection and first-match stop work as in TestNameExport.
                if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                {
                    lstTableName.Add("h_test");
                }
                else
                {
                    foreach (string strTableName in Common.MySql.GetAllTableName(((OnLineEx)_client).SvrIP))
                    {
                        lstTableName.Add("h_test" + strTableName);
                    }
                }

                bool bHaveData = false;

                foreach (string teblName in lstTableName)
                {
                    if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                    {
                        strSql = "SELECT c.battery_code,a.dev_uid,a.unit_id,a.chl_id, a.ndc_path " +
                                                        " FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid " +
                                                        " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id " +
                                                        " JOIN barcode_history c " +
                                                        " ON  a.dev_uid = c.dev_uid AND a.test_id = c.test_id AND a.unit_id = c.unit_id AND a.chl_id = c.chl_id " +
                                                        " WHERE a.dev_uid = '" + ValueValidate.MakeDevUid((byte)DevType, int.Parse(txtDevID.Text)) + "' and " +
                                                         " a.unit_id = " + int.Parse(txtUnitID.Text) + " and a.chl_id = " + int.Parse(txtChlID.Text) + " and a.start_time > '" + dateStart.ToString("yyyy-MM-dd HH:mm:ss") + "' and " +
                                                         " a.end_time < '" + dateEnd.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }
                    else
                    {
                        // Only runs whose start is after dateStart and whose end is before dateEnd
                        // match, both bounds exclusive. The device, unit and channel boxes are
                        // parsed as integers; they accept digits only and empty boxes were
                        // rejected above.
                        strSql = "SELECT battery_code,dev_uid,unit_id,chl_id, ndc_path FROM " + teblName + " WHERE dev_uid = '" + ValueValidate.MakeDevUid((byte)DevType, int.Parse(txtDevID.Text)) + "' and " +
                                                         " unit_id = " + int.Parse(txtUnitID.Text) + " and chl_id = " + int.Parse(txtChlID.Text) + " and start_time > '" + dateStart.ToString("yyyy-MM-dd HH:mm:ss") + "' and " +
                                                         " end_time < '" + dateEnd.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }

                    DataView dv = MySqlHelper.Execute(((OnLineEx)_client).SvrIP, strSql, false);
                    if(dv.Count > 0)
                    {
                        bHaveData = true;
                        for (int index = 0; index < dv.Count; ++index)
                        {
                            ExportDataInfo exportData;
                            int nDevID = Sql.ParseInt32(dv, index, "dev_uid");
                            exportData.sDevID = (byte)(nDevID % (byte)DevType);
                            exportData.btUnitID = Sql.ParseByte(dv, index, "unit_id");
                            exportData.nChlID = Sql.ParseInt32(dv, index, "chl_id");
                            exportData.strBarcode = StrChg.ChangeBarcode(Sql.ParseStr(dv, index, "battery_code"));
                            exportData.NdcPath = Sql.ParseStr(dv, index, "ndc_path");
                            lstExport.Add(exportData);
                        }
                        break;
                    }
                }

                if (!bHaveData)
                {
                    MessageBox.Show(Common.Resource.Resource.findDataFailByChlId, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LogFile.LogErr(string.Format("当前sql查询不到数据，sql:{0}", strSql));
                    btnExport.Enabled = true;
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("ChannelExport函数异常消息:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Marshals to the UI thread because Export calls it from the worker thread. Disabling the
        /// button prevents a second export from starting while one runs.
        /// </summary>
        private void ShowProgress()
        {
            this.Invoke(new Action(delegate {
                btnExport.Enabled = false;
                ProgressExportSigma.IsRunning = true;
                ProgressExportSigma.Visible = true;
            }
                ));
        }

        /// <summary>
        /// Refresh repaints the form at once after the indicator is hidden.
        /// </summary>
        private void HideProgress()
        {
            this.Invoke(new Action(delegate {
                btnExport.Enabled = true;
                ProgressExportSigma.Visible = false;
                ProgressExportSigma.IsRunning = false;
                this.Refresh();
            }));
        }

        /// <summary>
        /// 条码导出
        /// </summary>
        /// <param name="lstExport"></param>
        /// <returns></returns>
        private bool BarcodeExport(List<ExportDataInfo> lstExport)
        {
            try
            {
                List<string> listBarcode = new List<string>();
                // Builds the barcode list from the single text box or from the chosen file. Each
                // file must exist and yield at least one non-blank line.
                if (radioButtonBarcode.Checked)
                {
                    if (string.IsNullOrWhiteSpace(textBoxBarcode.Text))
                    {
                        MessageBox.Show(Resource.BarNOAir, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnExport.Enabled = true;
                        return false;
                    }
                    listBarcode.Add(textBoxBarcode.Text);
                }
                else if (radioButtonBarcodeFile.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtBarcodeDir.Text))
                    {
                        MessageBox.Show(Resource.barcodeFilePathEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnExport.Enabled = true;
                        return false;
                    }
                    if (!File.Exists(txtBarcodeDir.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.barcodeFilePathInvalid, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnExport.Enabled = true;
                        return false;
                    }
                    // The path in the text box is used, so a path typed by hand works as well as
                    // one picked with the dialog.
                    LoadTxtBarcode(txtBarcodeDir.Text, ref listBarcode);

                    if(listBarcode.Count == 0)
                    {
                        MessageBox.Show(Common.Resource.Resource.getBarcodeEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnExport.Enabled = true;
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.barcodeExportMethodEmpty, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnExport.Enabled = true;
                    return false;
                }


                string strSql = string.Empty;
                List<string> lstTableName = new List<string>();
                if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                {
                    lstTableName.Add("h_test");
                }
                else
                {
                    foreach (string strTableName in Common.MySql.GetAllTableName(((OnLineEx)_client).SvrIP))
                    {
                        lstTableName.Add("h_test" + strTableName);
                    }
                }

                // Each barcode is searched separately and its rows are appended. If any barcode
                // finds nothing, the method stops with an error and no export is written.
                foreach (string strBarcode in listBarcode)
                {
                    bool bHaveData = false;
                    string strSafeBarcode = global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strBarcode);

                    foreach (string teblName in lstTableName)
                    {
                        if (((OnLineEx)_client).SvrVersion < Common.Version.ServerVersion.VERSION_2048)
                        {
                            strSql = "SELECT c.battery_code,a.dev_uid,a.unit_id,a.chl_id, a.ndc_path FROM h_test a JOIN test_note b ON a.dev_uid = b.dev_uid " +
                                                                " AND a.test_id = b.test_id AND a.unit_id = b.unit_id AND a.chl_id = b.chl_id " +
                                                                " JOIN barcode_history c " +
                                                                " ON  a.dev_uid = c.dev_uid AND a.test_id = c.test_id AND a.unit_id = c.unit_id AND a.chl_id = c.chl_id " +
                                                                " WHERE c.battery_code  LIKE '%" + strSafeBarcode + "%'";
                        }
                        else
                        {
                            // The barcode is matched with LIKE '%...%', so it matches as a
                            // substring and one barcode can return several runs.
                            strSql = "SELECT battery_code,dev_uid,unit_id,chl_id, ndc_path FROM " + teblName + " WHERE battery_code  LIKE '%" + strSafeBarcode + "%'";
                        }

                        DataView dv = MySqlHelper.Execute(((OnLineEx)_client).SvrIP, strSql, false);
                        if (dv.Count > 0)
                        {
                            bHaveData = true;
                            for (int index = 0; index < dv.Count; ++index)
                            {
                                ExportDataInfo exportData;
                                int nDevID = Sql.ParseInt32(dv, index, "dev_uid");
                                exportData.sDevID = (byte)(nDevID % (byte)DevType);
                                exportData.btUnitID = Sql.ParseByte(dv, index, "unit_id");
                                exportData.nChlID = Sql.ParseInt32(dv, index, "chl_id");
                                exportData.strBarcode = StrChg.ChangeBarcode(Sql.ParseStr(dv, index, "battery_code"));
                                exportData.NdcPath = Sql.ParseStr(dv, index, "ndc_path");
                                lstExport.Add(exportData);
                            }
                            break;
                        }
                    }

                    if (!bHaveData)
                    {
                        MessageBox.Show(Common.Resource.Resource.findDataFailByBarcode, Common.Resource.Resource.export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        LogFile.LogErr(string.Format("当前sql查询不到数据，sql:{0}", strSql));
                        btnExport.Enabled = true;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("BarcodeExport函数异常消息:{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// The two barcode handlers switch which input is enabled: the text box for a single
        /// barcode, or the path box and browse button for a file.
        /// </summary>
        private void radioButtonBarcode_CheckedChanged(object sender, EventArgs e)
        {
            txtBarcodeDir.Enabled = false;
            btnBarcodeDir.Enabled = false;
            textBoxBarcode.Enabled = true;
        }

        private void radioButtonBarcodeFile_CheckedChanged(object sender, EventArgs e)
        {
            textBoxBarcode.Enabled = false;
            txtBarcodeDir.Enabled = true;
            btnBarcodeDir.Enabled = true;
        }

        private void btnBarcodeDir_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog only accepts an existing file, so txtBarcodeDir then holds a valid
                // path.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "TXT|*.txt|ALL|*.*";
                openFileDialog.ValidateNames = true;
                openFileDialog.CheckPathExists = true;
                openFileDialog.CheckFileExists = true;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    this.txtBarcodeDir.Text = openFileDialog.FileName;
                    // Drops the last four characters, for example "cells.txt" becomes "cells". A
                    // name shorter than four characters makes Substring throw, which the catch
                    // logs, and BarcodeFileName keeps its previous value.
                    this.BarcodeFileName = openFileDialog.SafeFileName.Substring(0, openFileDialog.SafeFileName.Length - 4);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Appends one barcode per line of the file, read with the system default encoding. Lines
        /// that are empty or only whitespace are skipped; other lines are kept as-is, untrimmed,
        /// and duplicates are kept.
        /// </summary>
        public static void LoadTxtBarcode(string strPath, ref List<string> listBarcode)
        {
            StreamReader reader = new StreamReader(strPath, Encoding.Default);

            string tempstring;

            // ReadLine returns null at the end of the file, which ends the loop.
            while ((tempstring = reader.ReadLine()) != null)
            {
                if (string.IsNullOrWhiteSpace(tempstring))
                    continue;

                listBarcode.Add(tempstring);
            }

            if (reader != null)
            {
                reader.Close();
            }

        }
    }
}
