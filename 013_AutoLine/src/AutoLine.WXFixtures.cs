/*
 * Starts calibration runs for fixtures and exports DCIR results to an xlsx workbook. The
 * calibration path waits out a per-fixture countdown. It then maps the fixture to a station
 * through _config.DicFixMapCellNew and reads tray and tooling data for that station from
 * WxStatusInfo. It resolves the fixture's channels and device IP, and creates and starts a task on
 * _nwCaliUIWnd. The export path checks configuration first and then runs three export steps in a
 * fixed order, each of which can stop the chain. DicFixMapCellNew is shared: it maps fixture IDs
 * to station strings, and GetFixMapID searches it in reverse for PutTrayFinishedInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Model;



namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Each call does at most one step. It returns early when a task already exists, or lowers
        /// the wait count by one and returns. Only a call that finds the count at zero or below,
        /// with every lookup succeeding, creates and starts a task. So a run that has to wait needs
        /// several calls.
        /// </summary>
        private void RunProCaliRunningWX_New(FixtureStatus fix)
        {
            try
            {
                // Keyed by fixture ID, the same ID later passed to StartFixTask, so a fixture with
                // a running task is left alone.
                if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                    return;

                if (fix.WaitPowerOnTimes > 0)  //支持多次检查设备是否在线。
                {
                    // The tip is sent only on counts divisible by five. Example: with
                    // SendSingleStartCmdTimeOut at 30 and a count of 25, the first format value is
                    // (30 - 25) * 10 = 150.
                    if ((fix.WaitPowerOnTimes % 5) == 0)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Info, string.Format(Common.Resource.Resource2.waitToolingCharge, (SendSingleStartCmdTimeOut - fix.WaitPowerOnTimes) * 10, FTSOutputTraySuccess));
                    }

                    fix.WaitPowerOnTimes--;

                    if (Config.DebugMode)
                    {
                        // In debug mode the timeout is subtracted as well, so the wait normally
                        // ends at once. Example: count 12 and timeout 30 give 12 - 1 - 30 = -19,
                        // and the next call skips this branch because the test is > 0.
                        fix.WaitPowerOnTimes -= SendSingleStartCmdTimeOut;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Warning, string.Format(Common.Resource.Resource.simModeDoNotWaitToolingCharge));
                    }

                    // The call that brings the count to zero still returns here, so the task is
                    // created on a later call.
                    return;
                }

                // The fixture must map to a station, and that station must have an entry in
                // WxStatusInfo. If either is missing, an error tip is sent and no task is built.
                if (!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.fixCellConfigEmpty, fix.FixtureID));
                    return;
                }

                if (!WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.fixTrayinInfoEmpty, fix.FixtureID));
                    return;
                }

                string strStationNum = _config.DicFixMapCellNew[fix.FixtureID];
                string strTrayCode = WxStatusInfo[strStationNum].TrayCode;
                // The channels come from the fixture's configuration, one per configured channel,
                // in configuration order.
                List<Common.Channel> listCh = GetWXFixToChls(fix);
                string strDevIP = GetWXDevIP(fix.FixtureID);
                // GetWXDevIP returns null when no device matches, having already logged it. Here
                // the user also gets a tip.
                if (strDevIP == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource.notFoundZwjIp));
                    return;
                }

                // The mode is written to the window's shared _configCali before the task is
                // created, so the value from the latest call is the one in effect. Even fixture
                // IDs set it to true.
                if (IsWXMultiTool(fix.FixtureID))
                {
                    _nwCaliUIWnd._configCali.MultiToolMode = true;
                }
                else
                {
                    _nwCaliUIWnd._configCali.MultiToolMode = false;
                }

                // The null-conditional call does nothing when no handler is attached. BeginInvoke
                // queues the delegate without waiting for it. The window is also shown again after
                // the task starts.
                ShowCaliUIWnd?.BeginInvoke(null, null);

                List<int> ListToolwjID = new List<int>();

                // Codes that do not parse as integers are skipped without any message. Example:
                // codes "3", "A7", "12" give ListToolwjID = [3, 12].
                foreach (var code in WxStatusInfo[strStationNum].CalibrationInfo.ToolingCodes)
                {
                    int nid = 0;
                    if (int.TryParse(code, out nid))
                    {
                        ListToolwjID.Add(nid);
                    }
                }

                // listChannel starts as a new empty list and is filled from listCh just below.
                // caliMainAuxChl is fixed at 0.
                Common.Cail.AutoLineInfo autoLineInfo = new Common.Cail.AutoLineInfo
                {
                    FixID = fix.FixtureID,
                    strDevIP = strDevIP,
                    listChannel = new List<Common.Channel>(),
                    strToolIP = WxStatusInfo[strStationNum].CalibrationInfo.ToolingIP,
                    ListToolwjID = ListToolwjID,
                    multimIP = WxStatusInfo[strStationNum].CalibrationInfo.MeterIP,
                    caliMainAuxChl = 0,
                };

                autoLineInfo.listChannel.AddRange(listCh);
                // Unlike ListToolwjID, this text keeps every code, parsed or not, each followed by
                // a comma. Example: "3,A7,12,". It is used only in the tip.
                var listToolwjCodes = string.Empty;
                foreach (var code in WxStatusInfo[strStationNum].CalibrationInfo.ToolingCodes)
                {
                    listToolwjCodes += code + ",";
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Info, string.Format(Common.Resource.ResourceN.wxGetToolingInfo, WxStatusInfo[strStationNum].CalibrationInfo.MeterCode,
                    WxStatusInfo[strStationNum].CalibrationInfo.MeterIP,
                    listToolwjCodes,
                    WxStatusInfo[strStationNum].CalibrationInfo.ToolingIP,
                    strTrayCode));

                // The task is created from autoLineInfo and then started under the same fixture ID
                // that QueryExistenceTask checks at the top.
                _nwCaliUIWnd.CreateFixTask(autoLineInfo);
                _nwCaliUIWnd.StartFixTask(fix.FixtureID);

                ShowCaliUIWnd?.BeginInvoke(null, null);
            }
            catch (Exception e)
            {
                // Failures are only logged. No tip is sent and no fixture state changes, so a
                // later call starts again from the top.
                Common.LogFile.LogErr(e.ToString());
            }
        }

        private void RunProCaliRunningWX(FixtureStatus fix, bool isCaliOrPrec = true)
        {

        }

        /// <summary>
        /// Finds the first unbroken run of records in data.Onechndcdata whose cycleID and stepID
        /// both match. begin gets the index of its first record and end the index of its last.
        /// Example: records (cycle, step) = (1,1), (1,2), (1,2), (1,3), searched for cycle 1 step
        /// 2, give begin = 1, end = 2, true. Matching records after the first run are ignored. With
        /// no match the method returns false, and begin and end keep their incoming values.
        /// </summary>
        protected bool CalculationLocation(Informationone data, int cycleID, int stepid, ref int begin, ref int end)
        {
            try
            {
                bool bFind = false;
                int i = 0;
                for (; i < data.Onechndcdata.Count; i++)
                {
                    // !bFind limits begin to the first matching record, even if a later run also
                    // matches.
                    if (!bFind && data.Onechndcdata[i].cycleID == cycleID && data.Onechndcdata[i].stepID == stepid)
                    {
                        begin = i;
                        bFind = true;
                    }

                    if (bFind)
                    {
                        if (data.Onechndcdata[i].cycleID != cycleID || data.Onechndcdata[i].stepID != stepid)
                        {
                            // The first non-matching record after the run ends it, so end is the
                            // record before it.
                            end = i - 1;
                            return true;
                        }
                    }
                }

                // The run reached the last record, so the loop index equals Count and end is Count
                // - 1.
                if (bFind)
                {
                    end = i - 1;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from a null data or list, is logged and reported as
                // not found.
                Common.LogFile.LogErr(string.Format("CalculationLocation 函数异常。异常代码:{0}", ex.ToString()));
            }

            return false;
        }

        /// <summary>
        /// Turns the value from Calculation(nFixID, 1) into a station number. A negative value
        /// gives -1. A value that is a key in DicFixMapCellNew is replaced by its mapped string
        /// parsed as an int, which is 0 when the string is not numeric. Any other value is returned
        /// as it is.
        /// </summary>
        protected int WXConversionFix(int nFixID)
        {
            int nFloor = Calculation(nFixID, 1);
            if (nFloor < 0)
                return -1;

            if (_config.DicFixMapCellNew.ContainsKey(nFloor))
            {
                int floor = 0;
                int.TryParse(_config.DicFixMapCellNew[nFloor], out floor);
                return floor;
            }

            return nFloor;
        }

        private List<Common.Channel> GetWXFixToChls(FixtureStatus fix)
        {
            var listCh = new List<Common.Channel>();
            // GetChlConfig takes a zero-based index, so fixture 1 reads entry 0.
            var listConfig = _config.GetChlConfig(fix.FixtureID - 1);
            foreach (var config in listConfig)
            {
                // Each configured channel is resolved to its channel object, and the order of
                // listConfig is kept.
                var chl = LookForChl(fix.FixtureID, config, false);
                int nAuxCaliChlId = chl.ListAuxChl[0].AuxID;

                listCh.Add(chl);
            }

            if (listCh.Count != listConfig.Count)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource2.wxSentTipFormat1, listCh.Count, listConfig.Count));
            }

            return listCh;
        }

        private string GetWXDevIP(int fixtureID)
        {
            // The device is the one the fixture's first configured channel maps to.
            var listConfig = _config.GetChlConfig(fixtureID - 1);
            // With no configured channels, device ID 1 is passed to GetZwjDevID.
            var devId = GetZwjDevID(fixtureID, listConfig.Count > 0 ? listConfig[0].DevID : (ushort)1);
            // A device that is not found gives null. The caller checks for null and stops the
            // calibration start.
            var dev = _client.LookForDev(DeviceType, devId);
            if (dev != null)
                return dev.IP;

            Common.LogFile.LogErr(string.Format("找不到夹具{0}对应中位机IP", fixtureID));
            return null;
        }


        private int GetWXFloorNo(int nFixID)
        {
            // Gives the last decimal digit of the ID. Example: 23 gives 3.
            return nFixID % 10;
        }

        //判断是否是双工具的移液器工站
        private bool IsWXMultiTool(int nFixID)
        {
            // Example: fixture 4 gives true and fixture 7 gives false. Negative odd IDs give a
            // remainder of -1 and so false.
            if (nFixID % 2 == 0)
                return true;
            return false;
        }


        /// <summary>
        /// 保存来料托盘信息
        /// </summary>
        private void PutTrayFinishedInfo(BatMes.Enums.TrayAttr trayAttr, string trayCode, string cellMakerCode, int opsID, int times)
        {
            // The tray record is stored under the fixture whose mapped station string equals
            // cellMakerCode. It replaces any earlier record for that fixture.
            try
            {
                WXTrayInfo trayinfo = new WXTrayInfo();
                trayinfo.TrayAttr = trayAttr;
                trayinfo.TrayCode = trayCode;
                trayinfo.CellMakerCode = cellMakerCode;
                trayinfo.OpsID = opsID;
                trayinfo.Times = times;
                SendTip(0, Common.Log.Leaver.Info, string.Format(Common.Resource.ResourceN.receiveTrayinNotice, trayAttr, trayCode, cellMakerCode));
                int nFixId = GetFixMapID(cellMakerCode);

                // With no matching fixture, the error tip goes out under ID -1 and DicTrayInfo is
                // left unchanged.
                if (nFixId == -1)
                {
                    SendTip(nFixId, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.trayinNoticeStationNumNotFount, cellMakerCode));
                    return;
                }

                DicTrayInfo[nFixId] = trayinfo;
                SendTip(nFixId, Common.Log.Leaver.Info, string.Format(Common.Resource.Resource1.fixReceiveTrayinNotice, nFixId));
            }
            catch (Exception e)
            {
                // Exceptions are logged only, and DicTrayInfo keeps whatever it held.
                Common.LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Searches the fixture-to-station map in reverse. It returns the key of the first entry,
        /// in enumeration order, whose value equals cellMakerCode, or -1 when none does. If several
        /// fixtures share a station string, the enumeration order decides which one is returned.
        /// </summary>
        private int GetFixMapID(string cellMakerCode)
        {
            foreach (var map in _config.DicFixMapCellNew)
            {
                if (map.Value == cellMakerCode)
                {
                    return map.Key;
                }
            }

            return -1;
        }
        /// <summary>
        /// Checks run in order: data validity, the judge flag, a non-empty BTSjudg and a non-empty
        /// DicJudgResults. Each failed check ends the export with a tip and leaves Exported unset.
        /// Because bIsBTSjudgeBar must be true to get past here, a result workbook written through
        /// this method always has the NG/OK column.
        /// </summary>
        private void ExportWxDcir25Ch(FixtureStatus fix)
        {
            try
            {
                var listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                var listWxDcirCurveData = new List<DCIR_STEP_Data>();
                var listWxDcirResult = new List<DCIR_Data>();

                if (!IsDataOk(fix, listFixtureConfig)) return;

                SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.Priralor8CH0Send5);

                if (!_config.bIsBTSjudgeBar)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.Priralor8CH0Send6);
                    return;
                }

                if(_config.BTSjudg.Count <=0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.Priralor8CH0Send6);
                    return;
                }

                if(_config.DicJudgResults.Count <=0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.Priralor8CH0Send9);
                    return;
                }

                // Both lists are emptied before the export steps run, so nothing from an earlier
                // attempt is left in them.
                fix.ListTestResult.Clear();
                fix.ListDcirParams.Clear();

                // When the window holds no tray code, it is read from the ini file. The tray code
                // is part of the result file name.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    ReadIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                    Common.LogFile.LogHit(string.Format("从{0}.ini文件读取岗位条码及托盘编码", _configFileName));
                }

                // The curve and result lists start empty here. ExportWxDcir25ChDcirResult writes
                // one row per entry of listWxDcirResult, so only the header is written unless the
                // four-argument overload adds entries. Each step returns false to stop the chain.
                if(!ExportWxDcir25Ch(fix, listFixtureConfig, listWxDcirCurveData, listWxDcirResult)) return;

                if(!ExportWxDcir25ChStep(fix, listFixtureConfig, listWxDcirCurveData)) return;

                if(!ExportWxDcir25ChDcirResult(fix, listFixtureConfig, listWxDcirResult)) return;

                SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.Priralor8CH0Send10);
                // Reached only when all three steps succeed.
                fix.Exported = true;
            }
            catch (Exception ex)
            {
                // Any exception stores the message in fix.Errorr, logs it, tips it and counts it
                // in ExportErrCnt. Exported keeps its previous value.
                fix.Errorr = string.Format(Common.Resource.ResourceN.fixMethodExceptMsgFormat, fix.FixtureID, "ExportPriralorDcr256Ch", ex.Message);
                Common.LogFile.LogErr(ex.Message);
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                fix.ExportErrCnt++;
            }
        }

        /// <summary>
        /// Writes listWxDcirResult to Result_{tray}_{formation}.xlsx in a folder named after the
        /// test start date under _config.BackUpPath. It returns false on a missing test ID, an
        /// empty backup path or any exception.
        /// </summary>
        private bool ExportWxDcir25ChDcirResult(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_Data> listWxDcirResult)
        {
            try
            {
                int iRowLine = 1;
                string backUpPath = string.Empty;
                string csvFilePath = string.Empty;
                var strStartDatTime = string.Empty;
                XSSFCell cell = null;
                // Takes the start time from the first started channel that yields one. A started
                // channel with test ID 0 stops the whole export.
                foreach (var fixConfig in listFixtureConfig)
                {
                    if (EliminationNoStartChl(fix, fixConfig))
                    {
                        var testID = GetTestID(fix, fixConfig);
                        if (testID == 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send7, fixConfig.Remark));
                            return false;
                        }

                        GetStartTime(fix, fixConfig, testID, ref strStartDatTime);
                        if (!string.IsNullOrWhiteSpace(strStartDatTime))
                            break;
                    }
                }

                // When no start time was found or it cannot be parsed, startDateTime stays at
                // DateTime's default value, and the folder name is built from that.
                DateTime.TryParse(strStartDatTime, out var startDateTime);

                if (string.IsNullOrWhiteSpace(_config.BackUpPath))
                {
                    SendTip(0, Common.Log.Leaver.Error, Common.Resource.Resource.Priralor8CH0Send11);
                    return false;
                }

                // The year is zero-padded to four digits and the month and day to two, so the
                // folder name always has eight digits.
                backUpPath = _config.BackUpPath +
                             (string.Format("\\{0:D4}{1:D2}{2:D2}", startDateTime.Year, startDateTime.Month, startDateTime.Day));
                if (!System.IO.Directory.Exists(backUpPath))
                {
                    // CreateDirectory also creates any missing parent folders of the path.
                    System.IO.Directory.CreateDirectory(backUpPath);
                    Common.LogFile.LogHit(string.Format("创建导数据目录:{0}", backUpPath));
                }


                // The path depends only on the start day, the tray code and the formation name, so
                // repeating the export for the same tray and formation targets the same file.
                csvFilePath = backUpPath + (string.Format("\\Result_{0}_{1}.xlsx", fix.TrayCodeWnd.TrayCode, fix.FormationName));
                Common.LogFile.LogHit(string.Format("导数据DCR路径:{0}", csvFilePath));

                string ext = System.IO.Path.GetExtension(csvFilePath).ToLower();
                if(ext != ".xlsx")
                {
                    Common.LogFile.LogErr(string.Format("文件格式错误:{0}", ext));
                    return false;
                }

                IWorkbook m_workbook = new XSSFWorkbook();
                //创建样式
                StylesTable stylesSource = ((XSSFWorkbook)m_workbook).GetStylesSource();
                XSSFCellStyle xssfcellstyle2 = stylesSource.CreateCellStyle();
                //单元格格式
                IDataFormat format = m_workbook.CreateDataFormat();
                xssfcellstyle2.DataFormat = format.GetFormat("yyyy-mm-dd hh:mm:ss");
                XSSFCellStyle cellFloat = stylesSource.CreateCellStyle();
                short fDataFormat = (short)stylesSource.PutNumberFormat("0.00000");
                cellFloat.DataFormat = fDataFormat;

                // Each style is created once and shared by every cell that uses it, rather than
                // made per cell. The header cells use this title style and the data cells use the
                // content style below.
                XSSFCellStyle xssfcellstyleTitle = stylesSource.CreateCellStyle();
                xssfcellstyleTitle.Alignment = HorizontalAlignment.Center;
                xssfcellstyleTitle.FillForegroundColor = HSSFColor.Lime.Index;
                xssfcellstyleTitle.FillPattern = FillPattern.SolidForeground;
                IFont xssfFontTitle = m_workbook.CreateFont();
                xssfFontTitle.FontHeightInPoints = 10;
                xssfFontTitle.Boldweight = (short)FontBoldWeight.Bold;
                xssfFontTitle.FontName = "宋体";
                xssfcellstyleTitle.SetFont(xssfFontTitle);
                xssfcellstyleTitle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                xssfcellstyleTitle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                xssfcellstyleTitle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                xssfcellstyleTitle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                //内容
                XSSFCellStyle xssfcellstyleContent = stylesSource.CreateCellStyle();
                IFont xssfFontContent = m_workbook.CreateFont();
                xssfFontContent.FontHeightInPoints = 9;
                xssfFontContent.FontName = "宋体";
                xssfcellstyleContent.Alignment = HorizontalAlignment.Center;
                xssfcellstyleContent.SetFont(xssfFontContent);
                xssfcellstyleContent.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                xssfcellstyleContent.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                xssfcellstyleContent.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                xssfcellstyleContent.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                XSSFSheet sheet = m_workbook.CreateSheet() as XSSFSheet;
                m_workbook.SetSheetName(0, "Result数据");
                if (null == sheet)
                {
                    Common.LogFile.LogErr("sheet in null");
                    return false;
                }

                // Widths are in 1/256 of a character. 13 * 256 is 13 characters, 40 * 96 = 3840 is
                // 15 characters and 48 * 96 = 4608 is 18 characters.
                sheet.SetColumnWidth(0, 40 * 96);
                sheet.SetColumnWidth(7, 13 * 256);
                sheet.SetColumnWidth(9, 13 * 256);
                // The optional C_DCIR column at index 10 moves every later column right by one.
                // Index 17 (UPT_DATE) with the column becomes index 16 without it, which is why
                // the two branches set different indexes.
                if (_config.DcirFitParam.IsFitDcirCap)
                {
                    sheet.SetColumnWidth(10, 48 * 96);
                    sheet.SetColumnWidth(15, 20 * 256);
                    sheet.SetColumnWidth(16, 20 * 256);
                    sheet.SetColumnWidth(17, 48 * 96);
                }
                else
                {
                    sheet.SetColumnWidth(14, 20 * 256);
                    sheet.SetColumnWidth(15, 20 * 256);
                    sheet.SetColumnWidth(16, 48 * 96);
                }


                // The header is row 0. There are 21 fixed names, plus C_DCIR when fitting is on
                // and NG/OK when the judge flag is on, so 21 to 23 columns.
                var xlRow = sheet.CreateRow(0);
                var field = new List<string>();
                field.Add("CELL_ID");
                field.Add("TYPE_NO");
                field.Add("EQUIP_NO");
                field.Add("TRAY_ID");
                field.Add("CHANNEL");
                field.Add("VT1");
                field.Add("VT2");
                field.Add("DCHG_TIME");
                field.Add("END_CURR");
                field.Add("TEMPERATURE");
                if(_config.DcirFitParam.IsFitDcirCap)
                    field.Add("C_DCIR");
                field.Add("CHG_TIME");
                field.Add("DELTA_V");
                field.Add("CAPACITY");
                field.Add("DEFECT");
                field.Add("PROC_DATE_S");
                field.Add("PROC_DATE_E");
                field.Add("UPT_DATE");
                field.Add("NCR");
                field.Add("NCRMAX");
                field.Add("NCRMIN");
                field.Add("DCIR");
                if (_config.bIsBTSjudgeBar)
                    field.Add("NG/OK");

                for(int i =0;i< field.Count(); i++)
                {
                    var td  = xlRow.CreateCell(i) as XSSFCell;
                    td.CellStyle = xssfcellstyleTitle;
                    td.SetCellValue(field[i]);
                }

                // Data rows start at row 1. The two optional cells are written under the same
                // conditions and in the same positions as their headers, so values stay under the
                // right titles. The td numbers match the column index only when fitting is on.
                foreach (var wxDcirResult in listWxDcirResult)
                {
                    int iCol = 0;
                    xlRow = sheet.CreateRow(iRowLine);

                    var td0 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td0.CellStyle = xssfcellstyleContent;
                    td0.SetCellValue(wxDcirResult.CELL_ID);

                    var td1 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td1.CellStyle = xssfcellstyleContent;
                    td1.SetCellValue(wxDcirResult.TYPE_NO);

                    var td2 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td2.CellStyle = xssfcellstyleContent;
                    td2.SetCellValue(wxDcirResult.EQUIP_NO);

                    var td3 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td3.CellStyle = xssfcellstyleContent;
                    td3.SetCellValue(wxDcirResult.TRAY_ID);

                    var td4 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td4.CellStyle = xssfcellstyleContent;
                    td4.SetCellValue(wxDcirResult.CHANNEL);

                    var td5 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td5.CellStyle = xssfcellstyleContent;
                    td5.SetCellValue(wxDcirResult.VT1);

                    var td6 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td6.CellStyle = xssfcellstyleContent;
                    td6.SetCellValue(wxDcirResult.VT2);

                    var td7 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td7.CellStyle = xssfcellstyleContent;
                    td7.SetCellValue(wxDcirResult.DCHG_TIME);

                    var td8 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td8.CellStyle = xssfcellstyleContent;
                    td8.SetCellValue(wxDcirResult.END_CURR);

                    var td9 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td9.CellStyle = xssfcellstyleContent;
                    td9.SetCellValue(wxDcirResult.TEMPERATURE);

                    if (_config.DcirFitParam.IsFitDcirCap)
                    {
                        var td10 = xlRow.CreateCell(iCol++) as XSSFCell;
                        td10.CellStyle = xssfcellstyleContent;
                        td10.SetCellValue(wxDcirResult.C_DCIR);
                    }

                    var td11 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td11.CellStyle = xssfcellstyleContent;
                    td11.SetCellValue(wxDcirResult.CHG_TIME);

                    var td12 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td12.CellStyle = xssfcellstyleContent;
                    td12.SetCellValue(wxDcirResult.DELTA_V);

                    var td13 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td13.CellStyle = xssfcellstyleContent;
                    td13.SetCellValue(wxDcirResult.CAPACITY);

                    var td14 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td14.CellStyle = xssfcellstyleContent;
                    td14.SetCellValue(wxDcirResult.DEFECT);

                    var td15 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td15.CellStyle = xssfcellstyleContent;
                    td15.SetCellValue(wxDcirResult.PROC_DATE_S);

                    var td16 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td16.CellStyle = xssfcellstyleContent;
                    td16.SetCellValue(wxDcirResult.PROC_DATE_E);

                    var td17 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td17.CellStyle = xssfcellstyleContent;
                    td17.SetCellValue(wxDcirResult.UPT_DATE);

                    var td18 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td18.CellStyle = xssfcellstyleContent;
                    td18.SetCellValue(wxDcirResult.NCR);

                    var td19 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td19.CellStyle = xssfcellstyleContent;
                    td19.SetCellValue(wxDcirResult.NCRMAX);

                    var td20 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td20.CellStyle = xssfcellstyleContent;
                    td20.SetCellValue(wxDcirResult.NCRMIN);

                    var td21 = xlRow.CreateCell(iCol++) as XSSFCell;
                    td21.CellStyle = xssfcellstyleContent;
                    td21.SetCellValue(wxDcirResult.DCIR);
                    if (_config.bIsBTSjudgeBar)
                    {
                        var td22 = xlRow.CreateCell(iCol++) as XSSFCell;
                        td22.CellStyle = xssfcellstyleContent;
                        // NG_OK is written as text via ToString, not as a number or boolean cell.
                        td22.SetCellValue(wxDcirResult.NG_OK.ToString());
                    }
                    iRowLine++;
                }

                // File.OpenWrite creates the file when it is absent and leaves an existing file's
                // contents in place. The handle is closed before SaveExcel is called.
                System.IO.File.OpenWrite(csvFilePath).Close();
                SaveExcel(m_workbook, csvFilePath);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are both tipped and logged, and returning false makes
                // ExportWxDcir25Ch stop without setting Exported.
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.ResourceN.fixMethodExceptMsgFormat, fix.FixtureID, "ExportWxDcir25ChDcirResult", ex.Message));
                Common.LogFile.LogErr(string.Format("夹具{0} ExportWxDcir25ChDcirResult函数异常消息{1}", fix.FixtureID, ex.Message));
                return false;
            }
        }
    }
}
