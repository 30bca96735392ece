/*
 * Reads and checks the tray and cell barcodes for a fixture, and exports each channel's step
 * records to one xlsx file per channel. When barcodes are fetched, the tray code is scanned or
 * entered by the operator. Barcodes then come from MES or from a local barcode file and are mapped
 * to channels. They are stored on fix.ListBarcode, checked by CheckGetBarcodeFlow, and only then
 * passed to SetFixBarcode. The export builds the styles for each workbook into shared fields such
 * as _headStyle and _rightside. It also sets iStepDataChlNum, and
 * SheetStepData_OnWriteSheetMELVOFEN reads all of these when it writes the rows, so the two must
 * run in that order. Errors are reported by setting fix.Errorr and sending it through SendTip.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Resource;
using Resource = Common.Resource;
using System.IO;
using GARRAVEX.Net;
using System.Diagnostics;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats;
using NPOI.OpenXmlFormats.Spreadsheet;
using BtsExcel = BTSDALib.Export.BtsExcel;
using System.Linq;
using NPOI.HSSF.UserModel;
using Network;
using Newtonsoft.Json;


namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Writes one xlsx per channel that has step data, into a folder named after the tray, the
        /// device config and the tray start time. Any exception is logged and stops the export of
        /// all remaining channels.
        /// </summary>
        private void MELVOFENExportStepData(FixtureStatus fix)
        {
            string sDir = "";
            // The folder name takes its timestamp from the tray start time, not from the moment of
            // export. Exports of the same tray run therefore land in the same folder.
            DateTime dtTrayStartTime = GetSartTime(fix);
            // Builds a 14-digit stamp of year, month, day, hour, minute and second, each
            // zero-padded, with no separators.
            string strTime = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", dtTrayStartTime.Year, dtTrayStartTime.Month,
                        dtTrayStartTime.Day, dtTrayStartTime.Hour, dtTrayStartTime.Minute, dtTrayStartTime.Second);
            // FixtureID is 1-based while the channel config is looked up 0-based. The number of
            // entries in this list bounds the channel loop below.
            List<FixtureConfig> listFixConfigstate = _config.GetChlConfig(fix.FixtureID - 1);
            SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.exportProcessData);
            try
            {
                // StepDataPath takes priority. BackUpPath is used only when StepDataPath is blank
                // or whitespace.
                if (!string.IsNullOrWhiteSpace(Config.StepDataPath))
                {
                    // For a tray "T01", the resulting folder looks like
                    // StepDataPath\T01_<DevConfig>_<14-digit stamp>\, with a trailing backslash so
                    // that file names can be appended directly.
                    sDir = Config.StepDataPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + strTime + "\\";
                }
                else
                {
                    sDir = Config.BackUpPath + "\\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + strTime + "\\";
                }
             
                // CreateDirectory is called only when the folder does not exist yet, so an
                // existing folder from an earlier export of the same tray is reused.
                if (!Directory.Exists(sDir))
                {
                    Directory.CreateDirectory(sDir);
                }
                for (int i = 0; i < listFixConfigstate.Count; i++)
                {
                    // The sheet writer has no channel parameter and reads this field instead. It
                    // must therefore be set before the writer is called for this channel.
                    iStepDataChlNum = i;
                    // Channels with no entry in AllChlStepData produce no file and are skipped
                    // silently.
                    if (!AllChlStepData.ContainsKey(i)) continue;
                    // The channel ID and the cell code in the file name come from the channel's
                    // first step record. This assumes the channel holds at least one record.
                    string fileNmae = string.Format("{0}_{1}_{2}.xlsx", fix.TrayCodeWnd.TrayCode, AllChlStepData[i][0].RealChlID, AllChlStepData[i][0].BraCode);
                    using (new FuncTime("Export"))
                    {
                        string file = sDir + fileNmae;
                        // The file name is always built with ".xlsx" above, so the comparison is
                        // made on the lower-cased extension.
                        var extension = Path.GetExtension(file).ToLower();
                        IWorkbook wk = null;
                        if(".xlsx" == extension){
                            wk = new NPOI.XSSF.UserModel.XSSFWorkbook();    
                            // Fills the workbook's extended and package document properties
                            // (application, company, creator, title and so on) before any content
                            // is added.
                            CT_ExtendedProperties ep = ((XSSFWorkbook)wk).GetProperties().ExtendedProperties.GetUnderlyingProperties();
                            ep.Application = "NDCTest";
                            ep.Company="BRAMEDOR";
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetCreatorProperty("dalbenor");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetTitleProperty("标题信息");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetSubjectProperty("主题信息");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetVersionProperty("版本号");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetCategoryProperty("类别");
                            ((XSSFWorkbook)wk).Package.GetPackageProperties().SetContentStatusProperty("内容状态");
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("文件格式错误:{0}",extension));
                            wk = null;
                        }
                        
                        // A null workbook ends the whole method, not just this channel, so the
                        // later channels are not exported either.
                        if (wk == null)
                        {
                            return;
                        }
                        // Each new workbook has its own styles table. The style indexes kept in
                        // the shared fields are therefore rebuilt here for every file, not reused
                        // from an earlier file.
                        StylesTable st = ((XSSFWorkbook)wk).GetStylesSource();
                        XSSFCellStyle cellStyleDateTime = (XSSFCellStyle)st.CreateCellStyle();
                        IDataFormat format = wk.CreateDataFormat();
                        // Date cells get the format "yyyy-mm-dd hh:mm:ss"; PutStyle returns the
                        // index of the style, which is kept in _DateTimeStyle.
                        cellStyleDateTime.DataFormat = format.GetFormat("yyyy-mm-dd hh:mm:ss");
                        _DateTimeStyle = (uint)st.PutStyle(cellStyleDateTime);
                        XSSFCellStyle cellStyle = (XSSFCellStyle)st.CreateCellStyle();
                        // Registers a custom number format that shows four decimals, matching the
                        // four-decimal rounding applied to voltage, current and capacity when the
                        // rows are written.
                        cellStyle.DataFormat = (short)st.PutNumberFormat("0.0000");
                        _DoubleStyle1 = (uint)st.PutStyle(cellStyle);
                        StylesTable st2 = ((XSSFWorkbook)wk).GetStylesSource();
                        XSSFCellStyle cellStyle2 = (XSSFCellStyle)st2.CreateCellStyle();
                        // This second double style uses the built-in "0.0" format, which matches
                        // the one-decimal rounding applied to the temperatures.
                        cellStyle2.SetDataFormat(HSSFDataFormat.GetBuiltinFormat("0.0"));
                        _DoubleStyle2 = (uint)st2.PutStyle(cellStyle2);
                        //head style
                        XSSFCellStyle headerStyle = (XSSFCellStyle)st.CreateCellStyle();
                        // The title row style: centered text, a solid 25% grey fill and a bold
                        // 11-point font. The writer applies it to every title cell.
                        headerStyle.Alignment = HorizontalAlignment.Center;
                        headerStyle.FillForegroundColor = HSSFColor.Grey25Percent.Index;
                        headerStyle.FillPattern = FillPattern.SolidForeground;
                        //font
                        IFont font = wk.CreateFont();
                        font.FontHeightInPoints = 11;
                        font.Boldweight = (short)FontBoldWeight.Bold;
                        font.FontName = "宋体";
                        headerStyle.SetFont(font);
                        _headStyle = (uint)st.PutStyle(headerStyle);

                        // A second centered, bold header style with a light-yellow foreground. No
                        // fill pattern is set for it here.
                        XSSFCellStyle style2 = (XSSFCellStyle)st.CreateCellStyle();
                        style2.Alignment = HorizontalAlignment.Center;
                        style2.FillForegroundColor = IndexedColors.LightYellow.Index;
                        IFont font2 = wk.CreateFont();
                        font2.FontHeightInPoints = 11;
                        font2.Boldweight = (short)FontBoldWeight.Bold;
                        font2.FontName = "宋体";
                        style2.SetFont(font2);
                        _headStyleno = (uint)st.PutStyle(style2);
                        //default
                        XSSFCellStyle _defaultStyle = (XSSFCellStyle)st.CreateCellStyle();
                        IFont _defaultfont = wk.CreateFont();
                        _defaultfont.FontHeightInPoints = 9;
                        _defaultfont.FontName = "宋体";
                        _defaultStyle.SetFont(_defaultfont);
                        _default = (uint)st.PutStyle(_defaultStyle);
                        // The right-aligned style stored in _rightside is the one applied to every
                        // data cell by the writer.
                        XSSFCellStyle _rightStyle = (XSSFCellStyle)st.CreateCellStyle();
                        _rightStyle.Alignment = HorizontalAlignment.Right;
                        _rightside = (uint)st.PutStyle(_rightStyle);
                        // The workbook gets a single sheet, renamed "sheet1" at index 0.
                        XSSFSheet sheet = wk.CreateSheet() as XSSFSheet;
                        wk.SetSheetName(0, "sheet1");
                        if (sheet == null)
                        {
                            LogFile.LogErr("sheet in null");
                            return;
                        }
                        // Creates row 0 with one cell and keeps that cell in the _cell field.
                        IRow row = sheet.CreateRow(0);
                        _cell = row.CreateCell(0) as XSSFCell;
                        // NPOI 2.4.1 (NuGet) has no write-sheet event on CT_SheetData: the header
                        // and data rows are written here through the normal API, before SaveExcel.
                        SheetStepData_OnWriteSheetMELVOFEN(this, new BtsExcel.EventWriteSheet(sheet, 0));
                        // There are 23 widths, one for each of the 23 title columns, given in
                        // characters. For example, 9.5 becomes 9.5 * 256 = 2432, because
                        // SetColumnWidth takes units of 1/256 of a character.
                        var sheetwidths = new[] { 15, 12, 12, 15, 25, 9.5, 25, 25, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 9.5, 12 };
                        for (int width = 0; width < sheetwidths.Count(); width++)
                        {
                            sheet.SetColumnWidth(width, (int)(sheetwidths[width] * 256));
                        }
                        using (new FuncTime("SaveExcel"))
                        {
                            // Saving happens after the rows are written and the widths are set, so
                            // the file holds the finished sheet.
                            SaveExcel(wk, file);
                        }
                    }
                }
                
            }
            catch (Exception ex) { LogFile.LogErr(string.Format("MELVOFENExportStepData函数异常消息{0}",  ex.Message)); }
        }

        /// <summary>
        /// Writes the title row and every step row of channel iStepDataChlNum into the sheet.
        /// Every data cell uses the right-aligned style.
        /// </summary>
        private void SheetStepData_OnWriteSheetMELVOFEN(object sender, BtsExcel.EventWriteSheet e)
        {
            // Row 0 holds the 23 titles. Each following row j holds the j-th step record of
            // channel iStepDataChlNum, with columns filled left to right by the counter k.
            using (new FuncTime("SheetData_OnWriteSheet"))
            {
                // The title order must match the order of the AddCell calls below, because nothing
                // else ties a value to its column.
                var title = new[] { "设备号", "流程类型", "流程编号", "托盘号", "电芯编码", "通道", "开始时间", "结束时间", "时间[Sec]", "步次", "电压mV", "电流mA", "容量mAh", "温度1", "温度2", "温度3", "温度4", "温度5", "温度6", "温度7", "温度8", "温度9","设备通道号"};
                //titlestyle
                AddRowHead(e.stream, 0);
                for (int i = 0; i < title.Count(); i++)
                {
                    CT_Cell cell = GetCellValue(title[i]);
                    // Every title cell uses the header style index that MELVOFENExportStepData
                    // stored in _headStyle before calling this writer.
                    AddCell(e.stream, 0, i, cell.v, cell.t, _headStyle);
                }
                AddRowTail(e.stream);
                // Data rows start at 1, because row 0 is the title row.
                int j = 1;
                foreach (var row in AllChlStepData[iStepDataChlNum])
                {
                    int k = 0;
                    AddRowHead(e.stream, j);
                    CT_Cell cell;
                    cell = GetCellValue(row.DevID);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.StepType);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.StepNum);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.TrayCode);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.BraCode);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.RealChlID);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.StartTime);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.EndTime);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.StepTime);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(row.StepID);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    // Voltage, current and capacity are rounded to 4 decimals, so for example
                    // 3.123456 is written as 3.1235.
                    cell = GetCellValue(Math.Round(row.Voltage, 4));
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(row.Current, 4));
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    cell = GetCellValue(Math.Round(row.Capacity, 4));
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    // A row has 13 fixed columns, then one column per temperature, then the device
                    // channel. DevChl therefore lands under its title (column 22) only when
                    // listTemp holds exactly 9 values; with fewer or more values the following
                    // columns shift.
                    foreach(var getemp in row.listTemp){
                        // Each temperature is rounded to 1 decimal, so for example 25.46 is
                        // written as 25.5.
                        cell = GetCellValue(Math.Round(getemp, 1));
                        AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    }
                    cell = GetCellValue(row.DevChl);
                    AddCell(e.stream, j, k++, cell.v, cell.t, _rightside);
                    AddRowTail(e.stream);
                    j++;
                }
            }
        }
        /// <summary>
        /// 扫码枪扫描得到的条码中获取条码子集
        /// </summary>
        public string GetBarcodeTopThree(FixtureStatus fix, int iPos = 0, int nEach = 3)
        {
            // Takes the first barcode in ListBarcode that is not blank. If there is none, the
            // string stays empty and the length check below returns an empty string.
            string barcode = ""; 
            foreach (BarcodeDefine codeDefine in fix.ListBarcode)
            {
                if (string.IsNullOrWhiteSpace(codeDefine.Barcode))
                    continue;
                barcode = codeDefine.Barcode;
                break;
               
            }
            // The barcode must be long enough for the requested slice. For a barcode "ABCDEFG"
            // with iPos 0 and nEach 3, the result is "ABC"; for "AB", a hit is logged and an empty
            // string is returned.
            if (barcode.Length < iPos + nEach)
            {
                // The log message shows the start position 1-based (iPos + 1), while Substring
                // uses the 0-based iPos.
                LogFile.LogHit(string.Format("条码长度小于{0},无法获取从第{1}位开始的连续{2}位字符", iPos + nEach, iPos + 1, nEach));
                return string.Empty;
            }
            return barcode.Substring(iPos, nEach);
        }

        /// <summary>
        /// 根据启动方式设置流程加载检索条件
        /// </summary>
        /// <param name="strDir">文件夹路径</param>
        public string GetStepSearchCnd(FixtureStatus fix, string strDir)
        {
            // "*.xml" is the default and is returned whenever none of the mode-specific rules
            // below changes it.
            string strPattern = "*.xml";

            if (StartModee == SystemSet.StartMode.听配方startmatch)
            {
                if (_config.MatchBarcodeAndStepName)
                {
                    // MatchStartPos is 1-based and MatchEndPos is inclusive. With start 2 and end
                    // 4, iStart is 1 and the length is 3, so characters 2 to 4 of the barcode are
                    // used.
                    int iStart = _config.MatchStartPos - 1;
                    int iEnd = _config.MatchEndPos;
                    string strBarPostion = GetBarcodeTopThree(fix, iStart, iEnd - iStart);
                    // When GetBarcodeTopThree returns an empty string, the pattern becomes
                    // "**.xml", which matches every xml file.
                    strPattern = "*" + strBarPostion + ".xml";
                }
            }
            else if (StartModee == SystemSet.StartMode.酸密封ag流程)
            {
                // The folder is checked for a high or low group only when this setting is off and
                // the fixture is a soft-cap fixture.
                if (!_config.NoJudegStepDirHorL )
                { 
                    if (IsSoftCapFix(fix))
                    {
                        string strLog = string.Empty;
                        // The folder is matched on a path segment, "\H\" or "\h\", so a letter H
                        // elsewhere in a folder name does not count. H is checked before L.
                        if (strDir.Contains("\\H\\") || strDir.Contains("\\h\\"))
                        {
                            strPattern = "AG*-H-*.xml";
                            strLog = string.Format(Resource1.getAgHighGroupProc, strDir);
                        }
                        else if (strDir.Contains("\\L\\") || strDir.Contains("\\l\\"))
                        {
                            strPattern = "AG*-L-*.xml";
                            strLog = string.Format(Resource1.getAgLowGroupProc, strDir);
                        }
                        // When the folder matches neither H nor L, strLog stays empty, no tip is
                        // sent, and the pattern stays "*.xml".
                        if (!string.IsNullOrWhiteSpace(strLog))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.UI, strLog);
                        }
                        
                    }
                }

            }
            else if (StartModee == SystemSet.StartMode.和新威流程 || StartModee == SystemSet.StartMode.和新威流程finish)
            {
                // In both of these modes, .flw files are searched for instead of xml files, but
                // only when IsLoadFlwStep is set.
                if (_config.IsLoadFlwStep)
                {
                    strPattern = "*.flw";
                }

            }
            return strPattern;
        }
        /// <summary>
        /// 根据启动模式校验条码
        /// </summary>
        public bool CellCodeVerify(FixtureStatus fix)
        {
            try
            {
                MELVOFENMesResult mesReturnInfo = new MELVOFENMesResult();
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

                // Both barcode sources look up the barcodes by the tray code, so an empty tray
                // code fails here before any lookup is made.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    fix.Errorr = Resource.Resource.traycodeVericyEmpty;
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }

                // IsBarcodesMes chooses the source. When it is off, the barcodes come from a
                // barcode file named after the tray, and the file name obtained is not used
                // afterwards.
                if (_config.IsBarcodesMes)
                {
                    if (!MelvofenDcrGetBarcodeFromMes(fix, ref listBarcode)) return false;
                }
                else
                {
                    string strBarcodeFileName = string.Empty;
                    if (!MelvofenDcrGetBarcodeFromLoca(fix, ref listBarcode, ref strBarcodeFileName)) return false;
                }
              
                // A source that succeeds but yields no barcodes is still treated as a failure.
                if (listBarcode.Count == 0)
                {
                    fix.Errorr = Resource.Resource.IFactory0Send47;
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
                else
                {
                    //将条码映射到对应通道
                    GetMapChlBarcode(fix.FixtureID, ref listBarcode);
                    //将当前条码存于通道
                    fix.ListBarcode = listBarcode;
                    // The list is stored on fix.ListBarcode before this check because
                    // CheckBarcodeInfo reads fix.ListBarcode. If the check fails, the list stays
                    // on the fixture but SetFixBarcode is not called.
                    if (!CheckGetBarcodeFlow(fix))
                    {
                        return false;
                    }
                    //输出条码到输出流程
                    SetFixBarcode(fix, listBarcode, false);
                    SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.VerificationSuccess);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the generic verification failure is set as
                // fix.Errorr.
                LogFile.LogErr(string.Format("校验失败,CellCodeVerify异常消息:{0}",  ex.Message));
                fix.Errorr = Resource.Resource.VerificationFailure;
                SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                return false;
            }
          
        }
        /// <summary>
        /// Checks the operator's manual entry: CellNum is a 1-based channel number, and Verify must
        /// equal 5 characters of that channel's barcode.
        /// </summary>
        public bool CheckBarcodeInfo(FixtureStatus fix)
        {
            try
            {
                string strNGLog = string.Empty;
                // Problems found in the input are collected into strNGLog. If any were found, the
                // method fails before the barcode is compared.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.CellVerify.CellNum))
                    {
                        strNGLog = Resource.Resource.ChlEmpty + "  ";
                    }
                    int chlNum = 0;
                    if (!int.TryParse(fix.TrayCodeWnd.CellVerify.CellNum, out chlNum))
                    {
                        strNGLog = Resource.Resource.chlNumEnterWrong + "  " ;
                    }   
                    if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.CellVerify.Verify))
                    {
                        strNGLog = strNGLog + Resource.Resource.CheckInforEmpty + "  " ;
                    }
                    if (!string.IsNullOrWhiteSpace(strNGLog))
                    {
                        fix.Errorr = strNGLog;
                        SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                        return false;
                    }

                    // CellNum is parsed a second time below; it holds the same value as chlNum
                    // once the checks above have passed.
                    if (chlNum <= fix.ListBarcode.Count)
                    {
                        int iChlNum = int.Parse(fix.TrayCodeWnd.CellVerify.CellNum);
                        //显示配置上的卡位
                        int fixtureID = _config.DicBarcodeMap[iChlNum] - 1;
                        // Compares the 5 characters at index 9, ignoring case. For a barcode
                        // "F2718071800001TD391" the slice is "00001", so Verify must be "00001". A
                        // barcode shorter than 14 characters throws, which the catch below turns
                        // into false.
                        if (fix.TrayCodeWnd.CellVerify.Verify.Equals(fix.ListBarcode[iChlNum - 1].Barcode.Substring(9, 5), StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                        else
                        {
                            // On a mismatch, the stored Verify entry is cleared, so the value has
                            // to be entered again before the next check.
                            _config.TrayCodeWnd.CellVerify.Verify = string.Empty;
                            strNGLog = string.Format(ResourceN.CheckInforError, fix.ListBarcode[iChlNum - 1].Barcode, 
                                iChlNum,fixtureID);
                            fix.Errorr = strNGLog;
                            SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                            return false;
                        }
                    }
                    else
                    {
                        // A channel number greater than the number of barcodes is rejected with a
                        // message showing both numbers.
                        strNGLog = string.Format(Resource2.checkChlNumOverBarCountTipFormat, fix.TrayCodeWnd.CellVerify.CellNum,fix.ListBarcode.Count);
                        fix.Errorr = strNGLog;
                        SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                        return false;
                    }
            }
            catch (Exception ex)
            {
                // Exceptions only log here and return false. fix.Errorr is not updated.
                LogFile.LogErr(string.Format("CheckTrayCodeWndInfo()异常:{0}",ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 从mes系统获取条码，卡位已重新映射
        /// </summary>
        /// <param name="fix">fixturestatus</param>
        private void MELVOFENGetBarcode(FixtureStatus fix)
        {
            try
            {
                // When barcodes are already present and the material start check is enabled,
                // nothing is fetched here. Only a waiting tip is shown, and the method still marks
                // the fetch as finished.
                if (fix.DicBarcode.Count > 0 && _config.IsHaveMaterialStartCheck)
                {
                    SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.waitingStartObtainedBarcode);
                }
                else
                {
                    // The tray information must be complete before MES is asked, because
                    // GetBarcodeTomes sends fix.TrayCodeWnd.TrayCode.
                    if (!GetTrayCodeWndInfo(fix))
                    {
                        return;
                    }
                    // Stores the tray code on the fixture itself as well.
                    fix.TrayCode = fix.TrayCodeWnd.TrayCode;
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    // This path always uses MES. It does not consider IsBarcodesMes, unlike
                    // CellCodeVerify.
                    if (!MelvofenDcrGetBarcodeFromMes(fix, ref listBarcode)) return;

                    //将条码映射到对应通道
                    GetMapChlBarcode(fix.FixtureID, ref listBarcode);
                    fix.ListBarcode = listBarcode;
                    // Each early return in this branch leaves GetBarcodeFinished unchanged, so the
                    // fetch is not marked as finished after a failure.
                    if (!CheckGetBarcodeFlow(fix))
                    {
                        return;
                    }
                    //输出条码到输出流程
                    SetFixBarcode(fix, listBarcode, false);
                }
                // GetBarcodeFinished is reached only after the waiting branch, or after all steps
                // of the fetch branch have succeeded.
                fix.GetBarcodeFinished = true;
                SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.M2AU0Send6);
            }
            catch (Exception ex)
            {
                // An exception is shown in the UI. GetBarcodeFinished is not set.
                fix.Errorr = string.Format(Resource1.IFactory1Send36, ex.Message);
                SendTip(fix.FixtureID, Log.Leaver.UI, fix.Errorr);
            }
        }
        public bool GetTrayCodeWndInfo(FixtureStatus fix)
        {
            try
            {
                string str_trayCode = string.Empty;
                // The result of AutoScanCode is not checked. A failed scan leaves str_trayCode
                // empty, which then leads into the manual-entry branch below. A thrown exception
                // is caught by the catch of this method.
                AutoScanCode(fix,ref str_trayCode);

                _config.TrayCodeWnd.TrayCode = str_trayCode;
                TrayCodeAutolineToFix(fix, _config.TrayCodeWnd);
                // The operator window is opened when the tray code is missing, or when
                // verification is required and its value is empty.
                if (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.TrayCode) || (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.CellVerify.Verify) && _config.TrayCodeWnd.CellVerify.IsVerify))
                {
                    if (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.TrayCode))
                    {
                        fix.Errorr = Resource.Resource.melvofenTrayInfoEmptyTip1;
                    }
                    else if (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.CellVerify.Verify) || (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.CellVerify.CellNum) && _config.TrayCodeWnd.CellVerify.IsVerify))
                    {
                        fix.Errorr = Resource.Resource.melvofenTrayInfoEmptyTip2;
                    }
                    else
                    {
                        fix.Errorr = Resource.Resource.melvofenTrayInfoEmptyTip3;
                    }

                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    // The check flag is reset before AutoLineTrayCodeWnd is invoked with the start
                    // mode and the fixture.
                    fix.IsTrayCodeWndCheck = false;
                    AutoLineTrayCodeWnd.Invoke(StartModee, fix);
                }
                // After the optional window, the fixture's own record must have both a post code
                // and a tray code. Otherwise the method fails without writing anything to the ini
                // file.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.PostCode) || string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    fix.Errorr = Resource.Resource.melvofenTrayInfoEmptyTip4;
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
                TrayCodeFixToAutoline(fix, _config.TrayCodeWnd);
                // The tray information is written to the ini file only after the checks above have
                // passed.
                WriteIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetTrayCodeWndInfo()异常:{0}", ex.ToString()));
                SendTip(fix.FixtureID, Log.Leaver.MES, string.Format(Resource1.getTrayInfoFailFormat, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Returns the tray code through strTrayCode. A blank read returns false, and an exception
        /// is logged, set on fix.Errorr and then rethrown to the caller.
        /// </summary>
        public bool AutoScanCode(FixtureStatus fix, ref string strTrayCode)
        {
            try
            {
                string strReadCode = string.Empty;
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Debug, Resource.Resource.melvofenDebugModeTip6);
                    // In debug mode, a fixed tray code is used and no serial device is opened.
                    strReadCode = "HTPA2797";
                   
                }
                else
                {
                    // This value is passed to TriggerReadCode as the timeout for the read.
                    int iScanTimeOut = 3;
                    if (string.IsNullOrWhiteSpace(_config.ScannerCom))
                    {
                        // A blank port setting is replaced with "COM3" and written back into the
                        // config, so later scans use that port.
                        _config.ScannerCom = "COM3";
                    }
                    DeviceAsciiIO deviceAscii = new DeviceAsciiIO(_config.ScannerCom);
                    SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.InitScanner);
                    deviceAscii.Init();
                    SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.TriggerScan);
                    // The device is initialised before the read is triggered. The code read comes
                    // back through the out parameter.
                    deviceAscii.TriggerReadCode(iScanTimeOut, out strReadCode);
                    if (string.IsNullOrWhiteSpace(strReadCode))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.MES, Resource.Resource.scanTrayCodeNg);
                        return false;
                    }
                }
                SendTip(fix.FixtureID, Log.Leaver.UI, string.Format(Resource1.AutoScan, strReadCode));
                // strTrayCode is assigned only on success. On a blank read it keeps whatever value
                // the caller passed in.
                strTrayCode = strReadCode;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("AutoScanCode()异常:{0}", ex.ToString()));
                fix.Errorr = string.Format(Resource1.autoGetTrayCodeFailFormat, ex.Message);
                SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                // Rethrows after reporting, so callers see the exception itself, not a false
                // return.
                throw;
            }
        }

        /// <summary>
        /// 从MES获取条码,按卡位顺序排列
        /// </summary>
        public bool MelvofenDcrGetBarcodeFromMes(FixtureStatus fix, ref List<BarcodeDefine> listBarcode)
        {
            // The list is replaced at once, so on any failure the caller gets an empty list.
            listBarcode = new List<BarcodeDefine>();
            try
            {
                MELVOFENMesResult TrayInfo = new MELVOFENMesResult();
                if (!GetBarcodeTomes(fix, ref TrayInfo)) return false;

                List<FixtureConfig> listFixConfigstate = GetlistFixtureConfig(fix.FixtureID - 1);
                // Slots run from 1 to the number of fixture config entries. Each slot adds exactly
                // one entry, so the list position is the slot number minus 1 and the list length
                // always equals the slot count.
                for (int i = 1; i <= listFixConfigstate.Count; i++)
                {
                    BarcodeDefine barcodeDefineTemp = new BarcodeDefine();
                    barcodeDefineTemp.Barcode = string.Empty;
                    string strBarcodeNg = string.Empty;
                    for (int j = 0; j < TrayInfo.result.Count; j++)
                    {
                        // The record for a slot is found by matching TARY_NUMBER with the slot
                        // number. The order of the MES records therefore does not matter.
                        if (i == TrayInfo.result[j].TARY_NUMBER)
                        {
                            // A serial number beginning with "0" is logged as abnormal and left
                            // empty. In debug mode, slots 99 and 145 receive "000000000000" and
                            // end up empty this way.
                            if (TrayInfo.result[j].SFC_NO.IndexOf("0") == 0)
                            {
                                strBarcodeNg = string.Format("从MES获取卡位{0}条码为{1},属于异常条码", i, TrayInfo.result[j].SFC_NO);
                                break;
                            }
                            barcodeDefineTemp.Barcode = TrayInfo.result[j].SFC_NO;
                            break;
                        }
                        else if (j == TrayInfo.result.Count - 1)
                        {
                            strBarcodeNg = string.Format("从MES获取条码缺少卡位{0}条码!!!", i);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(strBarcodeNg))
                    {
                        LogFile.LogHit(strBarcodeNg);
                    }
                    // Empty and abnormal slots are still added with an empty barcode, so the
                    // positions of the later slots do not shift.
                    listBarcode.Add(barcodeDefineTemp); 
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MelvofenDcrGetLocalBarcode()异常:{0}", ex.ToString()));
                fix.Errorr = Resource.Resource.GetbarcodeFailed;
                SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                return false;
            }
           
        }
        /// <summary>
        /// 根据托盘号伺服器获取是否有对应托盘号
        /// </summary>
        private bool GetBarcodeTomes(FixtureStatus fix, ref MELVOFENMesResult TrayInfo)
        {
            string strMsgPost = "";
            string strMsgRec = "";
            try
            {
                // Two phases follow: the request in the first try block, and parsing of the reply
                // in the second. Each phase reports its own error.
                SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.beginFromMesGetBarcode);
                //发送教研机信息到MES获取托盘信息
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    fix.Errorr = Resource.Resource.trayEmpty;
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
                Dictionary<string, object> jsonInfo = new Dictionary<string, object>();
                jsonInfo.Add("tray_no", fix.TrayCodeWnd.TrayCode);
                // Produces a form-style body such as jsonData={"tray_no":"T01"}.
                strMsgPost = "jsonData=" + JsonConvert.SerializeObject(jsonInfo);

                HttpCtrl client = new HttpCtrl();
                string strurl = "";
                // The URL depends on the start mode and is fetched for the "start" URL type.
                // Without a URL, the request is not sent.
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.start, out strurl))
                {
                    fix.Errorr = string.Format(Resource.Resource.mesUrlGetFail);
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
                client.DestIPAddr = strurl;
                // The timeout defaults to 50000 when the setting is blank. A non-numeric value
                // makes int.Parse throw, which the first catch turns into false.
                if (string.IsNullOrWhiteSpace(Config.MesTimeout))
                {
                    client.TimeOut = 50000;
                }
                else
                {
                    client.TimeOut = int.Parse(Config.MesTimeout);
                }
                bool retMES = false;
                if (Config.DebugMode)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Debug, Resource.Resource.melvofenDebugModeTip7);
                    // Debug mode builds 256 records numbered 1 to 256 and serialises them into
                    // strMsgRec. They then go through the same parsing step as a real reply.
                    for (int i = 0; i < 256; i++)
                    {
                        TaryBarInfor textInfo = new TaryBarInfor();
                        if (i == 98 || i == 144) textInfo.SFC_NO = "000000000000";
                        else textInfo.SFC_NO = string.Format("F27180718{0:D5}TD391", i + 1);
                        textInfo.CREATE_USER = "665";
                        textInfo.IS_CURRENT = "Y";
                        textInfo.CREATE_DATE = System.DateTime.Now.ToString();
                        textInfo.STATUS = 0;
                        textInfo.TRAY_NO = "HTPA2797";
                        textInfo.TARY_NUMBER = i + 1;
                        TrayInfo.result.Add(textInfo);
                    }
                    TrayInfo.status = true;
                    strMsgRec = JsonConvert.SerializeObject(TrayInfo);
                    retMES = true;
                }
                else
                {
                    retMES = client.GetFromMES(strMsgPost, ref strMsgRec);
                }
            
                SendTip(fix.FixtureID, Log.Leaver.UI, Resource.Resource.fromMesGetBarcodeFinish);
                // On a failed request, the reply text is shown first, followed by the generic
                // failure message.
                if (!retMES)
                {
                    SendTip(fix.FixtureID, Log.Leaver.MES, strMsgRec);
                    fix.Errorr = Resource.Resource.GetbarcodeFailed;
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Log.Leaver.MES, string.Format(ResourceN.MesReturnException, ex.Message, strMsgPost, strMsgRec));
                return false;
            }
            try
            {
                // Replaces the TrayInfo passed by the caller. A reply whose status is false fails
                // with the MES error message.
                TrayInfo = JsonConvert.DeserializeObject<MELVOFENMesResult>(strMsgRec);
                if (TrayInfo.status)
                {
                    return true;
                }
                else
                {
                    fix.Errorr = string.Format(Resource1.GetBarFailedToMes, TrayInfo.errMessage.message);
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A reply that cannot be parsed is reported together with its raw text.
                fix.Errorr = Resource.Resource.GetbarcodeFailed;
                SendTip(fix.FixtureID, Log.Leaver.MES, string.Format(Resource2.GetBarcodeException, ex.Message, strMsgRec));

                return false;
            }
        }

        public bool MelvofenDcrGetBarcodeFromLoca(FixtureStatus fix, ref List<BarcodeDefine> listBarcode,ref string strBarcodeFileName)
        {
            // The list is reset first, so every failure path returns an empty list.
            listBarcode = new List<BarcodeDefine>();
            try
            {
                //直接从条码路径文件拷贝而已
                SystemSet.BarcodeFileType barcodeFileType;
                //获取老式的参数将其赋值给对应的类型
                if (_config.IsLoadTxt)
                {
                    // The file extension comes from the enum member's name: IsLoadTxt gives
                    // ".txt", otherwise ".bcd".
                    barcodeFileType = SystemSet.BarcodeFileType.txt;
                }
                else
                {
                    barcodeFileType = SystemSet.BarcodeFileType.bcd;
                }

                // For tray "T01" in text mode, the file read is BarcodeFolder\T01.txt.
                string barcodeFileNamePath = _config.BarcodeFolder + @"\" + fix.TrayCodeWnd.TrayCode + "." + barcodeFileType.ToString();
                if (!File.Exists(barcodeFileNamePath))
                {
                    fix.Errorr = string.Format(Resource1.IFactory1Send38, barcodeFileNamePath);
                    SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                    return false;
                }
                // Only the file name, without its folder, is returned to the caller.
                strBarcodeFileName = System.IO.Path.GetFileName(barcodeFileNamePath);
                SendTip(fix.FixtureID, Log.Leaver.UI, string.Format(Resource1.fromFileGetBarcodeFormat, barcodeFileNamePath));
                // The loader receives the folder, tray code and type rather than the full path,
                // and the count per unit given by BarcodeCountEachUnit.
                listBarcode = BarcodeFile.LoadBarcode(barcodeFileType, _config.BarcodeFolder, fix.TrayCodeWnd.TrayCode, (int)BarcodeCountEachUnit, false);
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged here. fix.Errorr and the UI are left unchanged.
                LogFile.LogErr(string.Format("MelvofenDcrGetLocalBarcode()异常:{0}", ex.ToString()));
                return false;
            }
           
        }
        /// <summary>
        /// The extra checks run only in the startmatch mode, and each one runs only when enabled:
        /// the manual cell check first, then the MES DCR validation. Every other mode passes
        /// straight through.
        /// </summary>
        public bool CheckGetBarcodeFlow(FixtureStatus fix)
        {
            try
            {
                if (StartModee == SystemSet.StartMode.听配方startmatch)
                {
                    if (_config.TrayCodeWnd.CellVerify.IsVerify && !CheckBarcodeInfo(fix))
                    {
                        return false;
                    }
                    if (_config.IsModeMes && !ValidateDcrFromMes(fix))
                    {
                        // A failed MES validation is reported with the tray code in the error
                        // message.
                        fix.Errorr = string.Format(Resource1.beforeProcessOcv2NotUploadTipFormat, fix.TrayCodeWnd.TrayCode);
                        SendTip(fix.FixtureID, Log.Leaver.MES, fix.Errorr);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CheckGetBarcodeFlow()异常:{0}", ex.ToString()));
                return false;
            }
        }
    }
}
