/*
 * Exports each channel of a finished fixture into its own .xlsx backup workbook with Info, Statis
 * and Record sheets. ExportN4C2ExcelBackupData walks the fixture's channel configs and, for each
 * kept channel, GetN4C2ExcelBackupData loads database fields, step definitions and the channel's
 * data file into the shared _currN4C2ExcelData. A new workbook then gets its styles, column widths
 * and sheet contents through N4C2ExcelBackupData_OnWriteSheet and is saved. The sheet writers read
 * _currN4C2ExcelData and the style ids set by N4C2ExcelSetCellStyle, so both the data fill and the
 * style setup must come before the sheet writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Model;
using NPOI.OpenXmlFormats;
using NPOI.OpenXmlFormats.Spreadsheet;
using BTSDALib;
using BtsExcel = BTSDALib.Export.BtsExcel;
using System.IO;
using System.Xml.Serialization;
using System.Web.Services;
using System.Net.Sockets;

using Common;
using Common.Resource;

using System.ServiceModel.Channels;//可绑定Binding的集合
using System.ServiceModel.Description;
using System.ServiceModel;
using Common.Ndc;
using Common.Nda.Curve;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WCFManager;
using Interface;
using CATL.MES.CellTest;
using Upgrade;
using AutoLineLogistics;
using System.Data.Common;
using BatMes.Service.SDK;
using BatMes.Service.Model;
using UnitIndex = Common.Unit.UnitIndex;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns true when every channel of the fixture was either skipped or exported. The first
        /// channel whose data cannot be gathered, or any exception, ends the run with false, and
        /// files already saved for earlier channels stay on disk. The finish tip is sent only on
        /// the true path.
        /// </summary>
        bool ExportN4C2ExcelBackupData(FixtureStatus fix)
        {
            try
            {
                // The fixture ID is one-based while the config lookup takes a zero-based index,
                // hence the minus one.
                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);

                // Nothing is exported and no start tip is sent unless CheckFinsh accepts the
                // fixture.
                if (!CheckFinsh(fix, listFixtureConfig))
                {
                    return false;
                }

                // Taken once before the loop, so every channel's file from this run carries the
                // same date and time in its name. The names then differ by barcode, unit and
                // channel number.
                DateTime exportTime = DateTime.Now;

                SendTip(fix.FixtureID, Common.Log.Leaver.A级, Common.Resource.Resource.beginExportExcel);

                // Device number from the fixture ID, with FixCountEachDev fixtures per device.
                // Example: FixtureID 7 with 4 fixtures per device gives (6 / 4) + 1 = 2. Here it
                // is used only in the log text.
                byte sub = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                foreach (FixtureConfig item in listFixtureConfig)
                {
                    // Channels rejected by EliminationNoStartChl are logged and skipped, and they
                    // do not make the export fail.
                    if (!EliminationNoStartChl(fix, item))
                    {
                        LogFile.LogHit(string.Format("导出夹具所有通道Excel备份数据时剔除通道:{0}-{1}-{2}(设备号-单元号-通道号)", sub, item.UnitID, item.ChlID));
                        continue;
                    }

                    // GetN4C2ExcelBackupData fills the shared fields _currN4C2ExcelData and
                    // listStep, and the sheet writers read _currN4C2ExcelData before SaveExcel
                    // runs. The lock keeps one channel's fill and save together, so another caller
                    // on this instance cannot swap the data between the two.
                    lock (this)
                    {
                        string saveFileName = string.Empty;

                        // A false return stops the whole fixture, not just this channel, and the
                        // out file name is then not used.
                        if (!GetN4C2ExcelBackupData(fix, item, exportTime, out saveFileName))
                        {
                            LogFile.LogErr(string.Format("导出夹具所有通道Excel备份数据时获取通道:{0}-{1}-{2}(设备号-单元号-通道号)数据失败", sub, item.UnitID, item.ChlID));
                            return false;
                        }

                        // The backup directory and the file name are joined with a backslash. The
                        // directory itself is created on demand just below.
                        string pathfilename = _config.ExcelBackUpPath + "\\" + saveFileName;

                        if (!Directory.Exists(_config.ExcelBackUpPath))
                        {
                            Directory.CreateDirectory(_config.ExcelBackUpPath);
                        }
                        using (FuncTime st1 = new FuncTime("ExportN4C2ExcelBackupData"))
                        {
                            IWorkbook workbook = new XSSFWorkbook();//创建一个新的Excel工作簿
                            N4C2ExcelSetCellStyle(workbook);

                            // sheetIndex names the sheets in creation order, and sheetIndex2 gives
                            // each EventWriteSheet the index that the dispatcher branches on. Both
                            // run 0, 1, 2 in step, so the Info, Statis and Record sheets line up
                            // with branches 0, 1 and 2.
                            int sheetIndex = 0;
                            int sheetIndex2 = 0;
                            XSSFSheet infoSheet;
                            // CreateSheet appends the sheet, so this sheet is at position 0 when
                            // it is renamed to Info.
                            infoSheet = workbook.CreateSheet() as XSSFSheet;
                            workbook.SetSheetName(sheetIndex++, "Info");
                            if (infoSheet == null)
                            {
                                LogFile.LogErr("infoSheet in null");
                                return false;
                            }
                            BtsExcel.EventWriteSheet sheetData1 = new BtsExcel.EventWriteSheet(infoSheet, sheetIndex2++);
                            // Row 0 is the title row, which the title writer addresses with row
                            // index 0. It is created before the widths and the freeze pane are
                            // set.
                            IRow dataRow = infoSheet.CreateRow(0);
                            _cell = dataRow.CreateCell(0) as XSSFCell;
                            N4C2ExcelSetInfoColWidth(infoSheet);
                            // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the title
                            // and data rows are written here, after the column widths, through the
                            // normal API; SaveExcel then saves them.
                            N4C2ExcelBackupData_OnWriteSheet(this, sheetData1);



                            XSSFSheet stepSheet;
                            // Same steps as for the Info sheet, with fourteen widths that match
                            // the fourteen Statis titles.
                            stepSheet = workbook.CreateSheet() as XSSFSheet;
                            workbook.SetSheetName(sheetIndex++, "Statis");
                            if (stepSheet == null)
                            {
                                LogFile.LogErr("stepSheet in null");
                                return false;
                            }
                            BtsExcel.EventWriteSheet sheetData2 = new BtsExcel.EventWriteSheet(stepSheet, sheetIndex2++);
                            dataRow = stepSheet.CreateRow(0);
                            _cell = dataRow.CreateCell(0) as XSSFCell;
                            N4C2ExcelSetStepColWidth(stepSheet);
                            N4C2ExcelBackupData_OnWriteSheet(this, sheetData2);


                            XSSFSheet backupsheet;
                            // The Record sheet gets its twelve column widths from
                            // N4C2ExcelSetRecordColWidth before the dispatcher writes it.
                            backupsheet = workbook.CreateSheet() as XSSFSheet;
                            workbook.SetSheetName(sheetIndex++, "Record");
                            if (backupsheet == null)
                            {
                                LogFile.LogErr("recordSheet in null");
                                return false;
                            }
                            BtsExcel.EventWriteSheet sheetData3 = new BtsExcel.EventWriteSheet(backupsheet, sheetIndex2++);
                            dataRow = backupsheet.CreateRow(0);
                            _cell = dataRow.CreateCell(0) as XSSFCell;
                            N4C2ExcelSetRecordColWidth(backupsheet);
                            N4C2ExcelBackupData_OnWriteSheet(this, sheetData3);



                            // Saves the workbook with all three sheets to the path built above,
                            // one file per channel.
                            SaveExcel(workbook, pathfilename);


                            // The sheet writers have read _currN4C2ExcelData above, so it can be
                            // cleared here once the file is written. Any later write without a
                            // fresh fill produces the title rows only, because the data writers
                            // return when it is null.
                            _currN4C2ExcelData = null;
                        }
                    }

                }

                SendTip(fix.FixtureID, Common.Log.Leaver.A级, Common.Resource.Resource.finishExportExcel);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from SaveExcel, is logged and turns the whole
                // export into false without the finish tip.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sets the workbook's document properties and registers four styles. All four are centred,
        /// have thin borders on all four sides with border colour index 8, and use their own
        /// 11-point 宋体 font. They differ as follows: four decimals, one decimal, plain, and plain
        /// with a bold font. An exception is only logged, so the caller still goes on to write the
        /// sheets.
        /// </summary>
        private void N4C2ExcelSetCellStyle(IWorkbook workbook)
        {
            try
            {
                //创建文档扩展属性
                CT_ExtendedProperties extendedProperties = ((XSSFWorkbook)workbook).GetProperties().ExtendedProperties.GetUnderlyingProperties();
                extendedProperties.Application = "NDCTest";
                extendedProperties.Company = "BRAMEDOR";
                //创建文档内置属性
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetCreatorProperty("author");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetTitleProperty("标题信息");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetSubjectProperty("主题信息");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetVersionProperty("版本号");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetCategoryProperty("类别");
                ((XSSFWorkbook)workbook).Package.GetPackageProperties().SetContentStatusProperty("内容状态");

                


                //设置四位小数值样式1
                StylesTable style = ((XSSFWorkbook)workbook).GetStylesSource();
                XSSFCellStyle columncellstyle1 = style.CreateCellStyle() as XSSFCellStyle;
                columncellstyle1.Alignment = HorizontalAlignment.Center;
                columncellstyle1.FillForegroundColor = (short)8;
                columncellstyle1.VerticalAlignment = VerticalAlignment.Center;
                // PutNumberFormat registers the format string in the styles table and returns its
                // format id, which becomes the style's data format. Example: 3.14159 displays as
                // 3.1416.
                columncellstyle1.DataFormat = (short)style.PutNumberFormat("0.0000");
                columncellstyle1.BorderBottom = BorderStyle.Thin;
                columncellstyle1.BorderTop = BorderStyle.Thin;
                columncellstyle1.BorderLeft = BorderStyle.Thin;
                columncellstyle1.BorderRight = BorderStyle.Thin;
                columncellstyle1.BottomBorderColor = 8;
                columncellstyle1.TopBorderColor = 8;
                columncellstyle1.LeftBorderColor = 8;
                columncellstyle1.RightBorderColor = 8;

                IFont font = workbook.CreateFont();
                font.FontHeightInPoints = 11;
                font.FontName = "宋体";
                columncellstyle1.SetFont(font);
                // The index returned by PutStyle is the style id that AddCell writes into each
                // cell. The four style fields are only valid for the workbook they were registered
                // in, so this must run on every new workbook before the sheets are written.
                _DoubleStyle1 = (uint)style.PutStyle(columncellstyle1);

                //设置一位小数值样式2
                XSSFCellStyle columncellstyle2 = style.CreateCellStyle() as XSSFCellStyle;
                columncellstyle2.Alignment = HorizontalAlignment.Center;
                columncellstyle2.FillForegroundColor = (short)8;
                columncellstyle2.VerticalAlignment = VerticalAlignment.Center;
                // Same as style 1 except for the "0.0" format, so 3.14159 displays as 3.1.
                columncellstyle2.DataFormat = (short)style.PutNumberFormat("0.0");
                columncellstyle2.BorderBottom = BorderStyle.Thin;
                columncellstyle2.BorderTop = BorderStyle.Thin;
                columncellstyle2.BorderLeft = BorderStyle.Thin;
                columncellstyle2.BorderRight = BorderStyle.Thin;
                columncellstyle2.BottomBorderColor = 8;
                columncellstyle2.TopBorderColor = 8;
                columncellstyle2.LeftBorderColor = 8;
                columncellstyle2.RightBorderColor = 8;
                IFont font2 = workbook.CreateFont();
                font2.FontHeightInPoints = 11;
                font2.FontName = "宋体";
                columncellstyle2.SetFont(font2);
                _DoubleStyle2 = (uint)style.PutStyle(columncellstyle2);


                #region 单元格样式
                // Plain centred style with no number format, stored as _default. The Info sheet's
                // data row uses it.
                XSSFCellStyle columncellstyle = style.CreateCellStyle() as XSSFCellStyle;
                columncellstyle.Alignment = HorizontalAlignment.Center;
                columncellstyle.FillForegroundColor = (short)8;
                columncellstyle.VerticalAlignment = VerticalAlignment.Center;
                columncellstyle.BorderBottom = BorderStyle.Thin;
                columncellstyle.BorderTop = BorderStyle.Thin;
                columncellstyle.BorderLeft = BorderStyle.Thin;
                columncellstyle.BorderRight = BorderStyle.Thin;
                columncellstyle.BottomBorderColor = 8;
                columncellstyle.TopBorderColor = 8;
                columncellstyle.LeftBorderColor = 8;
                columncellstyle.RightBorderColor = 8;
                IFont font3 = workbook.CreateFont();
                font3.FontHeightInPoints = 11;
                font3.FontName = "宋体";
                columncellstyle.SetFont(font3);
                _default = (uint)style.PutStyle(columncellstyle);
                #endregion


                #region 标题样式
                // Header style, the same as the plain one but with a bold font. It is stored as
                // _headStyle and used for every title cell written here.
                XSSFCellStyle columncellstyle5 = style.CreateCellStyle() as XSSFCellStyle;
                columncellstyle5.Alignment = HorizontalAlignment.Center;
                columncellstyle5.FillForegroundColor = (short)8;
                columncellstyle5.VerticalAlignment = VerticalAlignment.Center;
                columncellstyle5.BorderBottom = BorderStyle.Thin;
                columncellstyle5.BorderTop = BorderStyle.Thin;
                columncellstyle5.BorderLeft = BorderStyle.Thin;
                columncellstyle5.BorderRight = BorderStyle.Thin;
                columncellstyle5.BottomBorderColor = 8;
                columncellstyle5.TopBorderColor = 8;
                columncellstyle5.LeftBorderColor = 8;
                columncellstyle5.RightBorderColor = 8;
                IFont font5 = workbook.CreateFont();
                font5.FontHeightInPoints = 11;
                font5.Boldweight = (short)FontBoldWeight.Bold;// 字体加粗  
                font5.FontName = "宋体";
                columncellstyle5.SetFont(font5);
                _headStyle = (uint)style.PutStyle(columncellstyle5);
                #endregion
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Column widths are in 1/256 of a character. So 20 * 320 = 6400 units is 25 characters,
        /// and 12 * 320 = 3840 is 15 characters. The eight widths cover the eight Info columns
        /// written by the title and data writers.
        /// </summary>
        private void N4C2ExcelSetInfoColWidth(XSSFSheet sheet)
        {
            sheet.SetColumnWidth(0, 20 * 320);
            sheet.SetColumnWidth(1, 12 * 320);
            sheet.SetColumnWidth(2, 12 * 320);
            sheet.SetColumnWidth(3, 20 * 320);
            sheet.SetColumnWidth(4, 20 * 320);
            sheet.SetColumnWidth(5, 20 * 320);
            sheet.SetColumnWidth(6, 20 * 320);
            sheet.SetColumnWidth(7, 20 * 320);
            // A freeze pane with 0 columns and 1 row keeps the title row in view while scrolling.
            // All three sheets get the same pane.
            sheet.CreateFreezePane(0, 1);
        }

        private void N4C2ExcelSetStepColWidth(XSSFSheet sheet)
        {
            // Fourteen widths, one for each Statis title from 循环 to 放电能量(Wh). 16 * 320 is 20
            // characters, and column 9, the relative-time column, is widest at 25.
            sheet.SetColumnWidth(0, 12 * 320);
            sheet.SetColumnWidth(1, 12 * 320);
            sheet.SetColumnWidth(2, 12 * 320);
            sheet.SetColumnWidth(3, 12 * 320);
            sheet.SetColumnWidth(4, 16 * 320);
            sheet.SetColumnWidth(5, 16 * 320);
            sheet.SetColumnWidth(6, 16 * 320);
            sheet.SetColumnWidth(7, 16 * 320);
            sheet.SetColumnWidth(8, 16 * 320);
            sheet.SetColumnWidth(9, 20 * 320);
            sheet.SetColumnWidth(10,  16 * 320);
            sheet.SetColumnWidth(11,  16 * 320);
            sheet.SetColumnWidth(12,  16 * 320);
            sheet.SetColumnWidth(13,  16 * 320);
            sheet.CreateFreezePane(0, 1);
        }

        private void N4C2ExcelSetRecordColWidth(XSSFSheet sheet)
        {
            // Twelve widths for the Record sheet, with column 9 again the widest at 20 * 320.
            sheet.SetColumnWidth(0, 12 * 320);
            sheet.SetColumnWidth(1,  12 * 320);
            sheet.SetColumnWidth(2,  12 * 320);
            sheet.SetColumnWidth(3,  12 * 320);
            sheet.SetColumnWidth(4,  16 * 320);
            sheet.SetColumnWidth(5,  16 * 320);
            sheet.SetColumnWidth(6,  16 * 320);
            sheet.SetColumnWidth(7,  16 * 320);
            sheet.SetColumnWidth(8,  16 * 320);
            sheet.SetColumnWidth(9,  20 * 320);
            sheet.SetColumnWidth(10,  16 * 320);
            sheet.SetColumnWidth(11,  16 * 320);
            sheet.CreateFreezePane(0, 1);
        }

        /// <summary>
        /// 获取统计表单中的内容
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="fixConfig"></param>
        /// <param name="exportTime"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        bool GetN4C2ExcelBackupData(FixtureStatus fix, FixtureConfig fixConfig, DateTime exportTime, out string fileName)
        {
            // fileName is set to empty first so that every early false return leaves it assigned.
            fileName = string.Empty;
            NdcFile _ndcFile = new NdcFile();
            try
            {
                // A new data object replaces the previous channel's data at the start, so no
                // values from the previous channel survive into this one.
                _currN4C2ExcelData = new N4C2ExcelData();
					
				Channel chl = LookForChl(fix.FixtureID, fixConfig);
                // With no matching channel there is nothing to export, and the caller then stops
                // the fixture.
                if (chl == null)
                {
                    return false;
                }

                // testID selects which test's barcode, remark, step file, times, data file path
                // and step list are read below.
                uint testID = GetTestID(fix, fixConfig);

                // barcode
                string barcode = MySql.GetBarcode(chl, testID);
                
                string remark = MySql.GetRemark(chl, testID);
				string stepFileName = MySql.GetStepFileName(chl, testID);

                // Unit number within the device, and a one-based channel index. Example: FixtureID
                // 7 with 4 fixtures per device gives (6 % 4) + 1 = 3, and config Index 0 gives 1.
                // These values fill the Info sheet's 单元 and 通道 columns and the file name.
                int _chlid = ((fix.FixtureID - 1) % _config.FixCountEachDev) + 1;
                int _roald = fixConfig.Index + 1;

                string resourceID = string.Empty;
                byte sub = (byte)(((fix.FixtureID - 1) / _config.FixCountEachDev) + 1);
                // Without a mapping for the device, the resource ID stays empty, which leaves that
                // part of the file name and the Info cell blank.
                if (_config.DictDevResource != null && _config.DictDevResource.ContainsKey(sub))
                {
                    resourceID = _config.DictDevResource[sub];
                }

                //开始时间
                string sStrTime = string.Empty;
                GetStartTime(fix, fixConfig, testID, ref sStrTime);
                DateTime sTime = new DateTime();
                // GetStartTime and GetEndTimeData fill these strings through ref. A string that
                // does not parse ends the fill with false.
                if (!DateTime.TryParse(sStrTime, out sTime))
                {
                    return false;
                }

                //结束时间
                string endStrTime = string.Empty;
                GetEndTimeData(fix, fixConfig, testID, ref endStrTime);
                DateTime endTime = new DateTime();
                if (!DateTime.TryParse(endStrTime, out endTime))
                {
                    return false;
                }

                #region 文件名
                // The name pattern is barcode_resource_unit_channel_date_time.xlsx. Unit and
                // channel are padded to two digits, so unit 3 and channel 1 become 03 and 01. Date
                // and time are written as yyyyMMdd and HHmmss.
                fileName = $"{barcode}_{resourceID}_{_chlid.ToString().PadLeft(2, '0')}_{_roald.ToString().PadLeft(2, '0')}_{exportTime.ToString("yyyyMMdd")}_{exportTime.ToString("HHmmss")}.xlsx";
                #endregion 文件名

                _currN4C2ExcelData.ResourceID = resourceID;
                _currN4C2ExcelData.Chl = chl;
                _currN4C2ExcelData.DevID = sub;
                _currN4C2ExcelData.Unit = _chlid;
                _currN4C2ExcelData.ChlIndex = _roald;

                _currN4C2ExcelData.Barcode = barcode;
                _currN4C2ExcelData.Remark = remark;
                _currN4C2ExcelData.StepFileName = stepFileName;
                // Start and end are rewritten as yyyy-MM-dd HH:mm:ss, whatever format they were
                // parsed from.
                _currN4C2ExcelData.StartTime = sTime.ToString("yyyy-MM-dd HH:mm:ss");
                _currN4C2ExcelData.EndTime = endTime.ToString("yyyy-MM-dd HH:mm:ss");
                    
                if (!fix.DicMainNdcPath.ContainsKey(fixConfig.Index))//存放的是本地散盘路径，为减少服务器压力而设计的一套流程
                {
                    string dataFilePath = "";
                    string npaFilePath = "";

                    // When the fixture holds no local path for this channel index, the path is
                    // looked up from the channel and the test. On failure the code sets
                    // fix.Errorr, sends a C-level tip and returns false.
                    if (!GetNDCFilePath(chl, testID, ref dataFilePath, ref npaFilePath))
                    {
                        fix.Errorr = string.Format(Resource.getNdcPathErr, chl.ToString()); // the tip names the fixture's main channel chl, as the other getNdcPathErr tips do
                        SendTip(fix.FixtureID, Common.Log.Leaver.C级, fix.Errorr);
                        return false;
                    }
                    _ndcFile.FilePathMain = dataFilePath;
                }
                else
                {
                    _ndcFile.FilePathMain = fix.DicMainNdcPath[fixConfig.Index];
                }


                // The file object is handed to BTSData for the channel before it is opened.
                BTSData.AddMoveNdcFile(chl, _ndcFile);
                if (!_ndcFile.OpenFile(true))
                {
                    // On open failure, the config remark plus the failure text goes both into a
                    // tip and into the error log.
                    fix.Errorr = string.Format("{0}{1}", fixConfig.Remark, Resource.chlOpenNdcFailed);
                    SendTip(fix.FixtureID, Common.Log.Leaver.C级, fix.Errorr);
                    LogFile.LogErr(fix.Errorr);
                    return false;
                }

                //读取及计算循环数据
                NdcFile.CycleStatisticsCnd _cndCycleSteps = new NdcFile.CycleStatisticsCnd();
                    // Cycle statistics are requested in cycle mode, with charge, discharge and
                    // rest steps and auxiliary data included, and without the autoline accumulated
                    // step capacity.
                    _cndCycleSteps.AutolineAccStepCap = false;
                _cndCycleSteps.CycleMode.CycleMode = CycleMode.循环模式;
                _cndCycleSteps.CCStep = true;
                _cndCycleSteps.DCStep = true;
                _cndCycleSteps.RestStep = true;
                _cndCycleSteps.Aux = true;

                uint currtestid = Common.MySql.GetCurrTestID(this._client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                // Step channel info for the channel's runtime test ID supplies the DBC list, Smbus
                // and custom variable group used for decoding below.
                Step stepqlchl = Common.MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chl.RtTestID, -1);
                // The step definitions for this test are stored in the shared listStep field. They
                // are ordered in place by the loop below before decoding.
                this.listStep = Common.MySql.GetStepInfo(this._client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, testID);
                //按步号升序排列，在数据库未完成此项之前先在此处理
                for (int i = 0; i < this.listStep.Count - 1; i++)
                {
                    // Selection sort: each pass finds the smallest StepID from position i onward
                    // and swaps it into position i. Example: StepIDs 3, 1, 2 become 1, 3, 2 after
                    // i = 0, and 1, 2, 3 after i = 1.
                    int index = i;
                    for (int j = i + 1; j < this.listStep.Count; j++)
                    {
                        if (this.listStep[j].StepID < this.listStep[index].StepID) // 步号 = SqlStep.StepID
                        {
                            index = j;
                        }
                    }
                    if (index != i)
                    {
                        Common.SqlStep temp = this.listStep[i];
                        this.listStep[i] = this.listStep[index];
                        this.listStep[index] = temp;
                    }
                }
                // Loads the DBC data for the channel's runtime test, using the DBC settings from
                // the step channel info fetched above.
                GARRAVEX.Net.DBCDecode.GetChlDBCdata(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, stepqlchl.ListDbc, stepqlchl.Smbus, stepqlchl.CusVarGroup, chl.RtTestID, -1);
                // A new Channel built from chl carries this testID, so the range lookup gets this
                // test while chl's own TestID is left unchanged.
                Channel _chl = new Channel(chl);
                _chl.TestID = testID;
                Common.MySql.GetChlRange(_chl.SvrIP, _chl);
                // Decoding uses the charge current range from _chl, which is read before the call.
                Proto.ProtoStep.Decode(this.listStep, _chl.ChgCurrRange, chl.DevType, stepqlchl, false);

                //为了使NDC正确解析DBC数据。
                _ndcFile.ListDbc = stepqlchl.ListDbc;
                _ndcFile.Smbus = stepqlchl.Smbus;
                _ndcFile.CusVarGroup = stepqlchl.CusVarGroup;


                // Missing records are collected here instead of failing the fill. Each entry is
                // (0, seqid + 1).
                List<Tuple<int, uint>> absentSeqData = new List<Tuple<int, uint>>();
                _currN4C2ExcelData.ListStepData = new List<N4C2ExcelStatisData>();
                _currN4C2ExcelData.ListRecordData = new List<N4C2ExcelRecordData>();

                // For each cycle and each step in it, one Statis row is added, followed by one
                // Record row per sequence number in the step's inclusive StartSeqID..EndSeqID
                // range. Record rows therefore follow cycle, step and sequence order. A step whose
                // start is above its end adds no Record rows.
                foreach (CycleParam cycleStatis in _ndcFile.CycleStatisticsEx(_cndCycleSteps))
                {
                    foreach (StepParam step in cycleStatis.ListStep)
                    {
                        N4C2ExcelStatisData excelstatis = new N4C2ExcelStatisData();

                        excelstatis.CycleID = cycleStatis.CycleID;
                        excelstatis.StepNo = step.StepIndex;
                        excelstatis.StepID = step.StepID;
                        excelstatis.StepType = Common.StepType.Text(step.StepTypee);
                        excelstatis.StartVolt = SystemUnit.ToDisplayValue(step.StartVolt, UnitIndex.RecordVolt);
                        excelstatis.EndVolt = SystemUnit.ToDisplayValue(step.EndVolt, UnitIndex.RecordVolt);
                        excelstatis.StartCurr = SystemUnit.ToDisplayValue(step.StartCurr, UnitIndex.RecordCurr);
                        excelstatis.EndCurr = SystemUnit.ToDisplayValue(step.EndCurr, UnitIndex.RecordCurr);
                        // The step capacity is taken as an absolute value, so a negative step
                        // capacity shows as positive. The record capacity below keeps its sign.
                        excelstatis.Cap = SystemUnit.ToDisplayValue(Math.Abs(step.Cap), UnitIndex.RecordCap);
                        excelstatis.StepTime = SystemUnit.SetTimeDispaly(step.TestTime, true,true);
                        excelstatis.CCap = SystemUnit.ToDisplayValue(step.CCap, UnitIndex.RecordCap);
                        excelstatis.DCap = SystemUnit.ToDisplayValue(step.DCap, UnitIndex.RecordCap);
                        excelstatis.CEng = SystemUnit.ToDisplayValue(step.CEng, UnitIndex.ColEng);
                        excelstatis.DEng = SystemUnit.ToDisplayValue(step.DEng, UnitIndex.ColEng);
                        _currN4C2ExcelData.ListStepData.Add(excelstatis);

                        for (uint seqid = step.StartSeqID; seqid <= step.EndSeqID; ++seqid)
                        {
                            // Seek with index 0 positions on the main record for this sequence
                            // number. If the record is not valid, the number is noted for the log
                            // and no row is added.
                            _ndcFile.Seek(0, seqid);
                            if (!_ndcFile.IsOK())
                            {
                                absentSeqData.Add(new Tuple<int, uint>(0, seqid + 1));
                                continue;
                            }
                            N4C2ExcelRecordData recorddata = new N4C2ExcelRecordData();
                            
                            // The Record row uses the record's own step type, not the step type
                            // from the statistics.
                            Common.StepType.type eStepType = (Common.StepType.type)_ndcFile.StepType();
                            
                            recorddata.SeqID = _ndcFile.SeqID();
                            recorddata.CycleID = (int)cycleStatis.CycleID;
                            recorddata.StepID = (int)step.StepID;
                            recorddata.StepType = Common.StepType.Text(eStepType);
                            recorddata.RecordTime = SystemUnit.SetTimeDispaly(_ndcFile.TestTime(), true, true);

                            recorddata.Curr = SystemUnit.ToDisplayValue(_ndcFile.CurrF(), UnitIndex.RecordCurr);
                            recorddata.Volt = SystemUnit.ToDisplayValue(_ndcFile.VoltF(), UnitIndex.RecordVolt);
                            recorddata.Cap = SystemUnit.ToDisplayValue(_ndcFile.CapF(), UnitIndex.RecordCap);
                            recorddata.Eng = SystemUnit.ToDisplayValue(_ndcFile.EngF(), UnitIndex.ColEng);
                            recorddata.Time = _ndcFile.ATime().ToString("yyyy-MM-dd HH:mm:ss");
                            // A second record is read, at index 1 and the same sequence number,
                            // only for the XILAI device type. It fills AuxTempT1 and
                            // NegativePress; these are left unset for other types or when that
                            // read fails.
                            if (chl.DevType == NDADefine.NDType.ND_TYPE_XILAI)
                            {
                                _ndcFile.Seek(1, seqid);
                                //辅助1温度
                                if (_ndcFile.IsOK())
                                {
                                    string str = _ndcFile.TempStr(UnitIndex.TempUnit);
                                    double tempT1 = 0;
                                    // A temperature text that does not parse leaves 0.
                                    double.TryParse(str, out tempT1);
                                    recorddata.AuxTempT1 = tempT1;

                                    // Integer division after the cast drops the remainder.
                                    // Example: a value of 1234.7 becomes 1234 and then 123.
                                    int ccapabs = (int)_ndcFile.CCap() / 10;
                                    recorddata.NegativePress = SystemUnit.ToDisplayValue(SystemUnit.ToBaseValue(ccapabs, UnitIndex.UnitFour), UnitIndex.UnitTwo);
                                }
                            }
                            
                            _currN4C2ExcelData.ListRecordData.Add(recorddata);
                        }
                    }
                }

                // Missing records are logged in one line of at most 30 entries. Each entry is
                // aux-seq, joined by 、, with ... appended when there are more and the trailing
                // separator trimmed. The fill still returns true.
                if (absentSeqData.Count > 0)
                {
                    string absent = string.Empty;
                    for (int i = 0; i < absentSeqData.Count; ++i)
                    {
                        if (i >= 30)
                        {
                            absent += "...";
                            break;
                        }
                        absent += $"{absentSeqData[i].Item1}-{absentSeqData[i].Item2}、";
                    }
                    LogFile.LogErr(string.Format("通道{0},数据(辅助通道号-数据序号){1}丢失", fixConfig.Remark, absent.TrimEnd(new char[] { '、' })));
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
            finally
            {
                // Closes the data file on every exit from the try, including the early returns
                // before the file was opened.
                _ndcFile.CloseFile();
            }
        }

        void N4C2ExcelBackupData_OnWriteSheet(object sender, BtsExcel.EventWriteSheet e)
        {
            // Writes a sheet's title row and then its data, as chosen by SheetIndex. Exceptions
            // are only logged, so a failing sheet does not stop the other sheets or the save.
            try
            {
                // SheetIndex here is the index given to each sheet's EventWriteSheet (0 Info, 1 Statis, 2
                // Record). Any other value writes nothing, so adding a sheet needs a branch here
                // as well.
                if (e.SheetIndex == 0)
                {
                    N4C2ExcelBackupData_OnWriteInfoSheetTitle(e);
                    N4C2ExcelBackupData_OnWriteInfoSheetData(e);
                }
                else if (e.SheetIndex == 1)
                {
                    N4C2ExcelBackupData_OnWriteStepSheetTitle(e);
                    N4C2ExcelBackupData_OnWriteStepSheetData(e);
                }
                else if (e.SheetIndex == 2)
                {
                    N4C2ExcelBackupData_OnWriteRecordSheetTitle(e);
                    N4C2ExcelBackupData_OnWriteRecordSheetData(e);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 写信息表标题
        /// </summary>
        /// <param name="e"></param>
        void N4C2ExcelBackupData_OnWriteInfoSheetTitle(BtsExcel.EventWriteSheet e)
        {
            // Writes row 0 of the Info sheet: eight bold titles in the same column order as the
            // data row written by N4C2ExcelBackupData_OnWriteInfoSheetData. The titles sit between
            // AddRowHead and AddRowTail.
            int iRowIndex = 0;
            int iColIndex = 0;
            AddRowHead(e.stream, iRowIndex);

            //设备资源号
            CT_Cell newCell1 = GetCellValue("设备资源号");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //单元
            newCell1 = GetCellValue("单元");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //通道
            newCell1 = GetCellValue("通道");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //工步文件
            newCell1 = GetCellValue("工步文件");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //开始时间
            newCell1 = GetCellValue("开始时间");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //结束时间
            newCell1 = GetCellValue("结束时间");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //备注
            newCell1 = GetCellValue("备注");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            //BARCODE
            newCell1 = GetCellValue("BARCODE");
            AddCell(e.stream, iRowIndex, iColIndex, newCell1.v, newCell1.t, _headStyle);
            iColIndex++;
            AddRowTail(e.stream);
        }
        void N4C2ExcelBackupData_OnWriteInfoSheetData(BtsExcel.EventWriteSheet e)
        {
            try
            {
                // With no data, the method returns before starting a row, so the sheet keeps only
                // its title row.
                if (_currN4C2ExcelData == null)
                {
                    return;
                }

                // Row 1 holds the single data row, in plain style: resource ID, unit, channel
                // index, step file, start, end, remark and barcode, matching the titles one to
                // one.
                int iRowIndex = 1;
                int iColIndex = 0;
                AddRowHead(e.stream, iRowIndex);

                CT_Cell rptCellResourceID = GetCellValue(_currN4C2ExcelData.ResourceID);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;
                rptCellResourceID = GetCellValue(_currN4C2ExcelData.Unit);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;
                rptCellResourceID = GetCellValue(_currN4C2ExcelData.ChlIndex);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;

                rptCellResourceID = GetCellValue(_currN4C2ExcelData.StepFileName);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;
                rptCellResourceID = GetCellValue(_currN4C2ExcelData.StartTime);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;
                rptCellResourceID = GetCellValue(_currN4C2ExcelData.EndTime);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;
                rptCellResourceID = GetCellValue(_currN4C2ExcelData.Remark);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;
                rptCellResourceID = GetCellValue(_currN4C2ExcelData.Barcode);
                AddCell(e.stream, iRowIndex, iColIndex, rptCellResourceID.v, rptCellResourceID.t, _default);
                iColIndex++;

                AddRowTail(e.stream);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not passed on, so the dispatcher and the save go on.
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        void N4C2ExcelBackupData_OnWriteStepSheetTitle(BtsExcel.EventWriteSheet e)
        {
            int iRowIndex = 0;//当前对应的是第一行（跟List的次序无关）
            int iColIndex = 0;//当前对应的是0列

            // Writes row 0 of the Statis sheet: fourteen bold titles matching the fourteen widths
            // set in N4C2ExcelSetStepColWidth.
            AddRowHead(e.stream, iRowIndex);
            //循环
            CT_Cell newcell = GetCellValue("循环");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //步次
            newcell = GetCellValue("步次");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //原始步次
            newcell = GetCellValue("原始步次");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //状态
            newcell = GetCellValue("状态");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //起始电压(V)
            newcell = GetCellValue("起始电压(V)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //结束电压(V)
            newcell = GetCellValue("结束电压(V)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //起始电流(A)
            newcell = GetCellValue("起始电流(A)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //结束电流(A)
            newcell = GetCellValue("结束电流(A)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //容量(Ah)
            newcell = GetCellValue("容量(Ah)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //相对时间(h:min:s.ms)
            newcell = GetCellValue("相对时间(h:min:s.ms)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //充电容量(Ah)
            newcell = GetCellValue("充电容量(Ah)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //放电容量(Ah)
            newcell = GetCellValue("放电容量(Ah)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //充电能量(Wh)
            newcell = GetCellValue("充电能量(Wh)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            //放电能量(Wh)
            newcell = GetCellValue("放电能量(Wh)");
            AddCell(e.stream, iRowIndex, iColIndex, newcell.v, newcell.t, _headStyle);
            iColIndex++;
            // AddRowTail closes the row that AddRowHead opened, as in both Info writers.
            AddRowTail(e.stream);
        }
    }
}
